using System;
using UnityObjectInfo;

namespace AlsaVo
{
    /// <summary>
    /// Carries no settings of its own; a mode refers to it through CompleteByFrag.
    /// </summary>
    public class BattleCompleteByFragInfo : ComponentInfo { }
    [Serializable] public class BattleCompleteByFragInfoRef : InfoRef<BattleCompleteByFragInfo> { }
    public class BattleCompleteByFragInfoList : InfoList<BattleCompleteByFragInfo> { }
}
