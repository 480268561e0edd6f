/*
 * Holds one battle server's address, mode, location and capacity limits with its current players,
 * and derives fullness and emptiness from the player count.
 */
using System;
using System.Collections.Generic;

namespace AlsaVo.Common.Models
{
    public class BattleServerInfo
    {
        public string Id { get; set; } = "";
        public string Name { get; set; } = "";
        public string Ip { get; set; } = "";
        public int Port { get; set; }
        public int BattleModeID { get; set; }
        public int LocationID { get; set; }
        public int MaxPlayerCount { get; set; }
        public int MaxPlayersInMode { get; set; }
        public bool CanJoinInProgress { get; set; }
        public Dictionary<string, BattleServerPlayerInfo> Players { get; set; } = new Dictionary<string, BattleServerPlayerInfo>();
        public DateTime AddedTime { get; set; }
        /// <summary>
        /// Full once the count reaches the lower of the two caps, e.g. MaxPlayerCount 10 and
        /// MaxPlayersInMode 4 makes it full at 4 players.
        /// </summary>
        public bool IsFull => Players.Count >= MaxPlayerCount || Players.Count >= MaxPlayersInMode;
        public bool IsFree => Players.Count == 0;
    }
}
