using System;
using UnityEngine;
using UnityUtility;

namespace AlsaVo
{
    public static class EventInfoUtils
    {
        /// <summary>
        /// Returns the first enabled event whose range covers now. dayNum counts whole days since
        /// the start, so 36 hours in gives 1.
        /// </summary>
        public static bool TryGetCurrentEvent(out EventInfo result, out int dayNum)
        {
            DateTime now = DateTime.UtcNow;

            UnityObjectInfo.ObjectInfo.TryGetByType<EventInfoList>(out EventInfoList list);
            var groups = list.Enabled;

            foreach (EventInfo group in groups)
            {
                DateTime startDate = group.StartDate.ToDate();
                DateTime endDate = startDate.AddDays(group.DaysCount);

                // Both ends are inclusive, so at exactly the end time the event still counts as
                // current.
                if (startDate > now || endDate < now)
                    continue;

                TimeSpan dif = now - startDate;

                result = group;
                dayNum = (int)dif.TotalDays;
                return true;
            }

            result = default;
            dayNum = 0;
            return false;
        }

        /// <summary>
        /// Walks events in StartDate order and returns the first one starting now or later, so an
        /// event already running is skipped.
        /// </summary>
        public static bool TryGetNextEvent(out EventInfo result)
        {
            DateTime now = DateTime.UtcNow;

            UnityObjectInfo.ObjectInfo.TryGetByType<EventInfoList>(out EventInfoList list);
            var groups = list.SortedByDate;

            foreach (EventInfo group in groups)
            {
                DateTime startDate = group.StartDate.ToDate();

                if (startDate >= now)
                {
                    result = group;
                    return true;
                }
            }

            result = default;
            return false;
        }
    }
}
