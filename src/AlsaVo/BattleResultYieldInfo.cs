/*
 * A result component whose single setting is the yield reward as a percentage, 100 by default.
 */
using System;
using UnityEngine;
using Newtonsoft.Json;
using UnityObjectInfo;
using Object = UnityEngine.Object;

namespace AlsaVo
{
    public class BattleResultYieldInfo : ComponentInfo { public int YieldRewardInPercent = 100; }
    [Serializable] public class BattleResultYieldInfoRef : InfoRef<BattleResultYieldInfo> { }
    public class BattleResultYieldInfoList : InfoList<BattleResultYieldInfo> { }
}
