/*
 * Defines an event asset: start date and daily time window, length in days, daily combat limit,
 * battle mode, prizes, and leagues with promotion and demotion points. EventInfoList also keeps
 * the enabled events sorted by start date for lookups.
 */
using System;
using Newtonsoft.Json;
using UnityEngine;
using UnityObjectInfo;
using UnityUtility;
using Object = UnityEngine.Object;

namespace AlsaVo
{
    [CreateAssetMenu(menuName = "AlsaVo/EventInfo", fileName = "EventInfo")]
    public class EventInfo : EntityInfo
    {
        public string Name;

        [DateField]
        public long StartDate;

        [TimeField]
        public double StartTime;

        [TimeField]
        public double EndTime;
        
        public int DaysCount;

        public int DailyCombatsLimit;

        public BattleModeInfoRef BattleMode;
        
        public int[] Prises;

        public EventLeague[] Leagues;

        /// <summary>
        /// The start plus DaysCount days, converted back to Unix milliseconds, so a 7-day event
        /// ends exactly one week after StartDate.
        /// </summary>
        public long EndDate => DateTimeExt.ToUnixMilliseconds(StartDate.ToDate().AddDays(DaysCount));
        
        /// <summary>
        /// A linear scan that returns the position of the first league whose ref has this ID, or -1
        /// when none does.
        /// </summary>
        public int GetLeagueIndex(int leagueId)
        {
            for (int i = 0; i < Leagues.Length; i++)
                if (Leagues[i].League.ID == leagueId)
                    return i;
            return -1;
        }
        
        [Serializable]
        public class EventLeague
        {
            public LeagueInfoRef League;
            public int DemotePoints;
            public int PromotePoints;
        }
    }
    [Serializable] public class EventInfoRef : InfoRef<EventInfo> { }
    public class EventInfoList : InfoList<EventInfo>
    {
        public System.Collections.Generic.List<EventInfo> SortedByDate { get; private set; }

        public override void Init()
        {
            base.Init();

            SortedByDate = new System.Collections.Generic.List<EventInfo>(Enabled);
            // List.Sort is not stable, so events that share a StartDate may come in either order.
            SortedByDate.Sort((x, y) => x.StartDate.CompareTo(y.StartDate));
        }
    }
}
