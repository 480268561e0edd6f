using System;
using UnityObjectInfo;

namespace AlsaVo
{
    /// <summary>
    /// Carries no settings of its own; a mode refers to it through CompleteByTeamSize.
    /// </summary>
    public class BattleCompleteByTeamSizeInfo : ComponentInfo { }
    [Serializable] public class BattleCompleteByTeamSizeInfoRef : InfoRef<BattleCompleteByTeamSizeInfo> { }
    public class BattleCompleteByTeamSizeInfoList : InfoList<BattleCompleteByTeamSizeInfo> { }
}
