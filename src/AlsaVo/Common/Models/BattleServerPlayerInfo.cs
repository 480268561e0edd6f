/*
 * Holds a battle server's record of one connected player, including the player's credentials,
 * connect time, chosen mode and event data.
 */
using System;

namespace AlsaVo.Common.Models
{
    public class BattleServerPlayerInfo
    {
        public string Wallet { get; set; }
        public string AccessToken { get; set; }
        public DateTime ConnectedTime { get; set; }
        public bool IsVerified { get; set; }
        public int BattleModeID { get; set; }
        /// <summary>
        /// Only code in this assembly can set these two; MatchMakingId stays null until it is set.
        /// </summary>
        public int KnightId { get; internal set; }
        public Guid? MatchMakingId { get; internal set; }
        
        public EventMemberData EventMemberData { get; set; }
    }
}
