using System;
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace AlsaVo.Common.Models
{
    [Serializable]
    public class User : ICloneable
    {
        /// <summary>
        /// The token generated on server
        /// </summary>
        public Guid LoginId { get; set; } = Guid.Empty;
        /// <summary>
        /// On client this token provide http access otherwise on battle server it`s a unique ID
        /// </summary>
        public string AccessToken { get; set; }
        public string Wallet { get; set; }
        public DateTime LoginDate { get; set; }
        /// <summary>
        /// Logged in only when the server-issued LoginId is set and a wallet is present.
        /// </summary>
        public bool IsLoggedIn => LoginId != Guid.Empty && !string.IsNullOrEmpty(Wallet);
        public List<KnightData> Items { get; set; } = new List<KnightData>();
        /// <summary>
        /// Not written to JSON, so a deserialized user starts with an empty event map.
        /// </summary>
        [JsonIgnore]
        public Dictionary<string, IEventMessage> Events { get; set; } = new Dictionary<string, IEventMessage>();
        public long Rewards { get; set; }
        public string BattleServerId { get; set; }
        public string BattleServerAccessToken { get; set; }

        /// <summary>
        /// Shallow copy: the clone shares the same Items list and Events map as the original.
        /// </summary>
        public object Clone()
        {
            return MemberwiseClone();
        }

    }
}
