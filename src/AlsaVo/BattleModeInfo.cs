using System;
using UnityEngine;
using Newtonsoft.Json;
using UnityObjectInfo;
using Object = UnityEngine.Object;

namespace AlsaVo
{
    /// <summary>
    /// A battle mode is assembled from component references. Each ref points by ID to an asset in
    /// one of the component lists in AlsaVoInfo.
    /// </summary>
    [CreateAssetMenu(menuName = "AlsaVo/BattleModeInfo", fileName = "BattleModeInfo")]
    public class BattleModeInfo : EntityInfo
    {
        public string Name;
        
        /// <summary>
        /// These are hidden from the default inspector. Any of them may name no asset or a disabled
        /// component, as TryGetRespawnLimit checks for Respawn.
        /// </summary>
        [HideInInspector] public BattlePlayersInfoRef Players;
        [HideInInspector] public BattleTimeInfoRef Time;
        [HideInInspector] public BattleRespawnInfoRef Respawn;
        [HideInInspector] public BattleWeaponsInfoRef Weapons;

        [HideInInspector] public BattleCompleteByFragInfoRef CompleteByFrag;
        [HideInInspector] public BattleCompleteByTeamSizeInfoRef CompleteByTeamSize;
        
        [HideInInspector] public BattleResultYieldInfoRef YieldResult;
        [HideInInspector] public BattleResultScoreInfoRef ScoreResult;
        [HideInInspector] public BattleResultTeamInfoRef TeamResult;

        [HideInInspector] public BattleUIInfoRef UI;

        [HideInInspector] public LocationListInfoRef Locations;
    }
    [Serializable] public class BattleModeInfoRef : InfoRef<BattleModeInfo> { }
    public class BattleModeInfoList : InfoList<BattleModeInfo> { }
}
