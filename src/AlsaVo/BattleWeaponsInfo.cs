/*
 * Sets the timeout in seconds for weapon selection in a battle mode; a mode points to it through
 * BattleWeaponsInfoRef.
 */
using System;
using UnityEngine;
using Newtonsoft.Json;
using UnityObjectInfo;
using Object = UnityEngine.Object;

namespace AlsaVo
{
    public class BattleWeaponsInfo : ComponentInfo
    {
        [Header("Select Timeout in Seconds")]
        public int SelectTimeout;
    }
    [Serializable] public class BattleWeaponsInfoRef : InfoRef<BattleWeaponsInfo> { }
    public class BattleWeaponsInfoList : InfoList<BattleWeaponsInfo> { }
}
