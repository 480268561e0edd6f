/*
 * Holds rating settings for a mode's results: ELO_K and ELO_D suit the K and D arguments of
 * ELO.Calculate, and fixed win and lose scores sit under a test header.
 */
using System;
using UnityEngine;
using Newtonsoft.Json;
using UnityObjectInfo;
using Object = UnityEngine.Object;

namespace AlsaVo
{
    public class BattleResultScoreInfo : ComponentInfo
    {
        [Header("ELO")]
        public int ELO_K = 32;
        public int ELO_D = 400;
        [Header("Test")]
        public int WinScore = 50;
        public int LoseScore = -25;
    }
    [Serializable] public class BattleResultScoreInfoRef : InfoRef<BattleResultScoreInfo> { }
    public class BattleResultScoreInfoList : InfoList<BattleResultScoreInfo> { }
}
