/*
 * Chooses, for a battle mode, how the notify widget behaves and which icon and two texts show the
 * battle sides, each as a value of its own enum type.
 */
using System;
using UnityEngine;
using Newtonsoft.Json;
using UnityObjectInfo;
using Object = UnityEngine.Object;

namespace AlsaVo
{
    public class BattleUIInfo : ComponentInfo
    {
        public NotifyWidgetMode NotifyWidget;
        public BattleSidesIconType BattleSidesIcon;
        public BattleSidesText1Type BattleSidesText1;
        public BattleSidesText2Type BattleSidesText2;
    }
    [Serializable] public class BattleUIInfoRef : InfoRef<BattleUIInfo> { }
    public class BattleUIInfoList : InfoList<BattleUIInfo> { }
}
