/*
 * Defines a league asset with a name and an icon string; EventInfo.EventLeague points to leagues
 * through LeagueInfoRef.
 */
using System;
using UnityObjectInfo;

namespace AlsaVo
{
    [UnityEngine.CreateAssetMenu(menuName = "AlsaVo/LeagueInfo", fileName = "LeagueInfo")]
    public class LeagueInfo : EntityInfo
    {
        public string Name;
        public string Icon;
    }
    [Serializable] public class LeagueInfoRef : InfoRef<LeagueInfo> { }
    public class LeagueInfoList : InfoList<LeagueInfo> { }
}
