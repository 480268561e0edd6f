using System.IO;
using UnityUtility;

namespace GameUpdater.Services.UninstallProvider
{
    /// <summary>
    /// Removes the game files that the local manifest lists, then the manifest itself.
    /// </summary>
    public class GameFilesUninstallProvider : IUninstallProvider
    {
        private readonly IConfigLoader _configLoader = ConfigLoaderHolder.Instance;

        public void Uninstall()
        {
            string gameDirectory = _configLoader.Read("GameDirectory", "General");
            string localManifest = _configLoader.Read("LocalManifest", "General");

            foreach (ManifestFile file in Manifest.Load(localManifest).Files)
                File.Delete(Path.Combine(gameDirectory, file.Path));
            File.Delete(localManifest);
            Log.Info("[Uninstall] removed the game files of {0}", localManifest);
        }
    }
}
