/*
 * Configures the player rules of a battle mode: team layout, start conditions, damage multipliers,
 * health and stamina. As a ComponentInfo, a mode refers to it through BattlePlayersInfoRef.
 */
using System;
using UnityEngine;
using Newtonsoft.Json;
using UnityObjectInfo;
using Object = UnityEngine.Object;

namespace AlsaVo
{
    public class BattlePlayersInfo : ComponentInfo
    {
        [Header("Counts")]
        public int TeamCount;
        public int PlayersPerTeam;
        
        [Header("Battle Start")]
        public bool SyncSpawn;
        public bool JoinInProgress;
        public int PlayerCountToBattleStart;

        /// <summary>
        /// TeamDamage is a multiplier where 1 is full damage, so 0.5 halves friendly hits and 0
        /// removes them; the inspector limits it to 0–10.
        /// </summary>
        [Header("Damage (1 = 100%)")]
        [Range(0, 10)] public float TeamDamage;

        /// <summary>
        /// Derived and not exported: 2 teams of 5 give 10.
        /// </summary>
        [JsonIgnore] public int TotalPlayerCount => TeamCount * PlayersPerTeam;
        
        [Header("Health")]
        public ushort PlayerHealth = 100;
        
        [Header("Stamina")]
        public float MaxStamina = 100;
        public float StaminaRegen = 12.5f;
        public float StaminaRegenBlockSec = 3;

        [Range(0, 10)] public float EnemyDamage = 1;
    }
    [Serializable] public class BattlePlayersInfoRef : InfoRef<BattlePlayersInfo> { }
    public class BattlePlayersInfoList : InfoList<BattlePlayersInfo> { }
}
