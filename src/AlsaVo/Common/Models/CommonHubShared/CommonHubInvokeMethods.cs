/*
 * Holds the contracts and enums that both hub sides share. Version verification is a call made to
 * the hub, and its response and outdated-object notices are pushed back. The file also sets the
 * status codes for hub calls and the state and kind of a transaction.
 */
using System.Threading.Tasks;

namespace AlsaVo.Common.Models.CommonHubShared
{
    public interface IHubCommonInvokeMethods
    {
        Task InvokeVersionVerification(VersionVerificationRequest request);
    }

    public interface IHubCommonPushMethods
    {
        Task OnVersionVerification(VersionVerificationResponse response);
        Task OnObjectInfoOutdated(ObjectInfoOutdatedMessage message);
    }

    // shared enums    
    public enum HubInvokeStatus
    {
        /// <summary>
        /// Succeed comes first, so its value is 0 and a default HubInvokeStatus reads as Succeed.
        /// </summary>
        Succeed,
        UserNotFound,
        UserWalletNotFound,
        UserNotLoggedIn,
        FightNotAllowed,
        FindKnightInLeagueFailed,
        FindKnightInUserFailed,
        FindEventFailed,
        FightLimitsReached,
        AddUserInBattleQueueFailed,
        AddUserInBattleServerFailed,
        InvalidGameMode,
        InvalidGameVersion,
        UnableToStartBattle,
        OtherPlayerCancelOrDisconnected
    }

    public enum TransactionStatus
    {
        /// <summary>
        /// None is 0, so a default TransactionStatus reads as None rather than Pending.
        /// </summary>
        None,
        Pending,
        Succeed,
        Failed
    }

    public enum TransactionType
    {
        /// <summary>
        /// Members are lowercase, and Enum.Parse without ignoreCase only matches these exact
        /// spellings.
        /// </summary>
        none,
        burn,
        claimReward,
        approve,
        mintKnight,
        battleWon
    }
}
