/*
 * Shared hub message shapes: an extension turns each HubInvokeStatus into readable text, and small
 * immutable request, response and notification structs carry version checks and object info text,
 * with responses deriving Success from their status.
 */
using System;

namespace AlsaVo.Common.Models.CommonHubShared
{
    public static class HubInvokeStatusHelper 
    {
        /// <summary>
        /// Maps each listed status to a fixed message; a value with no arm here throws
        /// NotImplementedException, so any new status needs its own arm.
        /// </summary>
        public static string ToText(this HubInvokeStatus status) 
        {
            return status switch 
            {
                HubInvokeStatus.Succeed => "Succeed",
                HubInvokeStatus.UserNotFound => "Unable to find user",
                HubInvokeStatus.UserNotLoggedIn => "User not logged in",
                HubInvokeStatus.UserWalletNotFound => "Unable to find user wallet",
                HubInvokeStatus.InvalidGameMode => "Unable to find valid game mode",
                HubInvokeStatus.InvalidGameVersion => "Invalid version",
                HubInvokeStatus.UnableToStartBattle => "Unable to start battle", 
                HubInvokeStatus.FightNotAllowed => "The fight not allowed now",
                HubInvokeStatus.FindKnightInLeagueFailed => "Unable to find knight in league",
                HubInvokeStatus.FindKnightInUserFailed => "Unable to find knight in user or the knight is burning",
                HubInvokeStatus.FindEventFailed => "Unable find this event",
                HubInvokeStatus.FightLimitsReached => "Figth limit reached",
                HubInvokeStatus.AddUserInBattleQueueFailed => "Unable to add user in battle queue",
                HubInvokeStatus.AddUserInBattleServerFailed => "Unable to add user to battle server",
                HubInvokeStatus.OtherPlayerCancelOrDisconnected => "Some playes leave a battle queue",
                _ => throw new NotImplementedException()
            };
        }
    }   

    /// <summary>
    /// Request carrying a version string; the response below reports the outcome through Status and
    /// ObjectInfoText.
    /// </summary>
    public readonly struct VersionVerificationRequest
    {
        public string Version { get; init; }
    }

    public readonly struct VersionVerificationResponse
    {
        public string ObjectInfoText { get; init; }
        public HubInvokeStatus Status  { get; init; } 
        /// <summary>
        /// True only for Succeed; any other status counts as a failure.
        /// </summary>
        public bool Success => Status == HubInvokeStatus.Succeed;
    }

    /// <summary>
    /// Notification carrying only object info text, with no status.
    /// </summary>
    public readonly struct ObjectInfoOutdatedMessage
    {
        public string ObjectInfoText { get; init; }
    }
}
