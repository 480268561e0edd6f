/*
 * Finds events relative to the current UTC time, using the registered EventInfoList.
 */
using System;
using UnityEngine;
using UnityUtility;

namespace AlsaVo
{
    public static class EventInfoUtils
    {
        public static bool TryGetCurrentEvent(out EventInfo result, out int dayNum)
        {
            DateTime now = DateTime.UtcNow;

            UnityObjectInfo.ObjectInfo.TryGetByType<EventInfoList>(out EventInfoList list);
            // Walks the enabled events in list order and returns the first whose span includes
            // now, with both ends inclusive.
            foreach (EventInfo eventInfo in list.Enabled)
            {
                DateTime startDate = eventInfo.StartDate.ToDate();
                DateTime endDate = startDate.AddDays(eventInfo.DaysCount);

                if (startDate > now || endDate < now)
                    continue;

                TimeSpan dif = now - startDate;

                result = eventInfo;
                // Counts whole days since the start, truncated: 2.5 days in gives 2, so the first
                // day is 0.
                dayNum = (int)dif.TotalDays;
                return true;
            }

            result = default;
            dayNum = 0;
            return false;
        }

        public static bool TryGetNextEvent(out EventInfo result)
        {
            DateTime now = DateTime.UtcNow;

            UnityObjectInfo.ObjectInfo.TryGetByType<EventInfoList>(out EventInfoList list);
            // Relies on SortedByDate from EventInfoList.Init, so the first match is the earliest
            // event not yet started; an event already running is skipped.
            foreach (EventInfo eventInfo in list.SortedByDate)
            {
                DateTime startDate = eventInfo.StartDate.ToDate();

                if (startDate >= now)
                {
                    result = eventInfo;
                    return true;
                }
            }

            result = default;
            return false;
        }
    }
}
