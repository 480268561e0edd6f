/*
 * Message types exchanged with game clients over the hub: user, item, info and error payloads,
 * battle search, match, start and cancel messages, and transaction updates. Responses derive
 * Success either from a HubInvokeStatus or from an empty error text, and transaction updates can
 * split their argument string.
 */
using System;
using System.Linq;
using AlsaVo.Common.Models.CommonHubShared;

namespace AlsaVo.Common.Models.GameClientHubShared
{
    public class HubGroupNames
    {
        /// <summary>
        /// Composite format for a league's group name; formatting it with 3 gives "League3".
        /// </summary>
        public static string LeagueGroupNameFormat = "League{0}";
    }

    public class UserData
    {
        public User User { get; set; }
        public string Error { get; set; } = "";
        /// <summary>
        /// Success means no error text; a null Error and an empty one both count as success.
        /// </summary>
        public bool Success => string.IsNullOrEmpty(Error);
    }
    public class ItemData {
        public string Wallet { get; set; }
        public KnightData Item { get; set; }
    }
    public class InfoData {
        public Info Info { get; set; }
    }

    public class BattleServerFoundResponse 
    {
        public string AccessToken { get; set; } = "";
        public BattleServerInfo ServerInfo { get; set; }
        public HubInvokeStatus Status { get; set; }
        public bool Success => Status == HubInvokeStatus.Succeed;
    }

    public readonly struct BattleMatchedResponse 
    {
        public Guid MatchmakingId { get; init; }
        public BattleServerPlayerInfo[] Players { get; init; }
    }

    public readonly struct StartBattleRequest
    {
        public int KnightId { get; init; }
        public string KnightUID { get; init; }
        public int BattleModeId { get; init; }
    }

    public readonly struct CancelBattleRequest
    {
        public int Reason { get; init; }
    }

    public readonly struct StartBattleResponse
    {
        public HubInvokeStatus Status { get; init; }
        public BattleServerPlayerInfo PlayerInfo { get; init; }
        public bool Success => Status == HubInvokeStatus.Succeed;
    }

    public readonly struct CancelEventBattleResponse
    {
        public string Error { get; init; }
        public bool Success => string.IsNullOrEmpty(Error);
    }

    public class TransactionUpdateData
    {
        public string Id { get; set; }
        public DateTime StartTime { get; set; }
        public TransactionStatus Status { get; set; }
        public TransactionType Type { get; set; }
        public string Args { get; set; }
        public string UserWallet {get; set;}


        /// <summary>
        /// Done only once the status is Succeed or Failed; any other status means not yet done.
        /// </summary>
        public bool IsDone => Status == TransactionStatus.Succeed || Status == TransactionStatus.Failed;

        /// <summary>
        /// Splits Args on commas, dropping empty entries, and returns nothing when there are no
        /// entries or the first is exactly "none": "a,,b" gives [a, b], "none,x" gives an empty
        /// array, and an empty string gives an empty array.
        /// </summary>
        public string[] ParsedArgs()
        {
            var values = Args.Split(',', StringSplitOptions.RemoveEmptyEntries);
            var first = values.FirstOrDefault();
            if (first == null || first == "none")
                return Array.Empty<string>();
            return values;
        }
    }

    public class ErrorData {
        public String Text { get; set; }
    }
}
