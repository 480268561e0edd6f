/*
 * A result component that carries only what it inherits from ComponentInfo, such as its Enabled
 * flag.
 */
using System;
using UnityEngine;
using Newtonsoft.Json;
using UnityObjectInfo;
using Object = UnityEngine.Object;

namespace AlsaVo
{
    public class BattleResultTeamInfo : ComponentInfo { }
    [Serializable] public class BattleResultTeamInfoRef : InfoRef<BattleResultTeamInfo> { }
    public class BattleResultTeamInfoList : InfoList<BattleResultTeamInfo> { }
}
