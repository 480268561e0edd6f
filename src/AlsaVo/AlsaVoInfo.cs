/*
 * Describes the exported game data as one object with a list per asset type, and loads it. Load
 * parses the JSON into AlsaVoInfo, finds by reflection each public field that holds an IInfoList,
 * initializes each one and registers them together with ObjectInfo. Callers check the returned
 * bool and read LoadError on failure.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityUtility;
using UnityObjectInfo;
using Object = UnityEngine.Object;

namespace AlsaVo
{
    public class AlsaVoInfo
    {
        /// <summary>
        /// This is not a list, so the OfType filter in Load skips it and it is never registered.
        /// </summary>
        public long ExportDate;

        public AlsaVoGameInfoList Game;
        public EventInfoList Event;
        public LeagueInfoList League;

        // режим
        public BattleModeInfoList BattleMode;

        // составляющие режима
        public BattlePlayersInfoList BattlePlayers;
        public BattleTimeInfoList BattleTime;
        public BattleRespawnInfoList BattleRespawn;

        public BattleCompleteByFragInfoList BattleCompleteByFrag;

        public WeaponActionAnimationProfileList WeaponActionAnimation;
        public AttackTimingsList WeaponAttackTimings;
        public ParryTimingsList WeaponParryTimings;

        public CurveComponentList CurveComponents;

        public BattleCompleteByTeamSizeInfoList BattleCompleteByTeamSize;
        public BattleResultYieldInfoList BattleYieldResult;
        public BattleResultScoreInfoList BattleScoreResult;
        public BattleResultTeamInfoList BattleTeamResult;
        public BattleUIInfoList BattleUI;
        public BattleWeaponsInfoList BattleWeapons;

        public LocationSetInfoList LocationSet;
        public LocationInfoList Location;
        public LocationListInfoList LocationList;
        public LocationScenesInfoList LocationScenes;

        public DefaultGraphicsSettingsInfoList DefaultGraphicsSettings;
        public DefaultAudioSettingsInfoList DefaultAudioSettings;
        public DefaultInputSettingsInfoList DefaultInputSettings;

        public CharacterInfoList Character;
    }

    public static class AlsaVoInfoLoader
    {
        /// <summary>
        /// Null after a successful load; otherwise the message of the exception that stopped the
        /// load, prefixed with the loader tag.
        /// </summary>
        public static string LoadError { get; private set; }

        /// <summary>
        /// Reads the exported game data (an AlsaVoInfo in JSON), initializes each list and registers
        /// them all in place of the lists of an earlier load. Bad data returns false with LoadError
        /// set and leaves the earlier lists registered.
        /// </summary>
        public static bool Load(string objectInfoText)
        {
            try
            {
                // A JSON text of null yields a null object, which is turned into an exception here
                // so it takes the same failure path as malformed text.
                AlsaVoInfo info = JSON.Read<AlsaVoInfo>(objectInfoText) ?? throw new ArgumentException("No game data");
                // Fields absent from the JSON stay null and are dropped by OfType along with
                // ExportDate, so a partial export registers only the lists it contains.
                var lists = typeof(AlsaVoInfo).GetFields().Select(field => field.GetValue(info)).OfType<IInfoList>().ToList();
                // Every list is initialized before any is registered, so an Init that throws stops
                // the load before anything from it is registered.
                lists.ForEach(list => list.Init());
                ObjectInfo.Register(lists);
                LoadError = null;
                return true;
            }
            catch (Exception ex)
            {
                LoadError = $"[AlsaVoInfoLoader] {ex.Message}";
                return false;
            }
        }
    }
}
