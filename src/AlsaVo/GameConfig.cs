using System;
using UnityEngine;

namespace AlsaVo
{
    /// <summary>
    /// Settings from GameConfig.json, searched for in the app's folder and its parents.
    /// </summary>
    public class GameConfig
    {
        public UpdateUrls UpdateUrls;

        public static GameConfig Instance { get; private set; }

        public static string LoadError { get; private set; }

        /// <summary>
        /// A missing or broken file returns false with LoadError set and keeps the earlier instance.
        /// </summary>
        public static bool LoadInstance()
        {
            (GameConfig config, Exception error) = FileUtils.LoadInParents<GameConfig>(Application.dataPath, "GameConfig.json", "[GameConfig] search in {0}");
            if (config == null)
            {
                LoadError = $"[GameConfig] GameConfig.json not loaded from {Application.dataPath}: {error?.Message}";
                return false;
            }

            Instance = config;
            LoadError = null;
            return true;
        }
    }
}
