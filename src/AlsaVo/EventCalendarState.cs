/*
 * Describes where one event's calendar stands: the event ID, the day, the latest session change
 * and its time, and the server time.
 */
using System;

namespace AlsaVo
{
    public class EventCalendarState
    {
        public int EventID { get; set; }

        /// <summary>
        /// Stays at -1 until a day is assigned.
        /// </summary>
        public int EventDay { get; set; } = -1;

        public SessionChangeType SessionChangeType { get; set; }

        public bool FightAllowed => SessionChangeType == SessionChangeType.End;

        public DateTime SessionChangeTime { get; set; }

        public DateTime ServerTime { get; set; }
    }
}
