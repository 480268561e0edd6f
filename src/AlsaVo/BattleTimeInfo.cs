/*
 * Sets a battle's start delay, its duration in minutes and a number of extra seconds.
 */
using System;
using UnityEngine;
using Newtonsoft.Json;
using UnityObjectInfo;
using Object = UnityEngine.Object;

namespace AlsaVo
{
    public class BattleTimeInfo : ComponentInfo
    {
        public int StartDelaySeconds;
        public int DurationMinutes;
        public int AddSeconds;
        
        /// <summary>
        /// Derived from minutes and not exported: 3 minutes give 180; AddSeconds is not included.
        /// </summary>
        [JsonIgnore] public float DurationSeconds => DurationMinutes * 60;
    }
    [Serializable] public class BattleTimeInfoRef : InfoRef<BattleTimeInfo> { }
    public class BattleTimeInfoList : InfoList<BattleTimeInfo> { }
}
