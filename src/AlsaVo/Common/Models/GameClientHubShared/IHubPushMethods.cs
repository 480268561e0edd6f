/*
 * Declares the messages the hub pushes to a game client, on top of the inherited version and
 * outdated-object notices. They carry errors, user and info data, calendar and transaction
 * updates, and league and battle-queue changes. They also report matches and found servers,
 * tournament places and the results of each battle mode.
 */
using AlsaVo.Common.Models.CommonHubShared;
using System.Threading.Tasks;

namespace AlsaVo.Common.Models.GameClientHubShared
{
    public interface IHubPushMethods : IHubCommonPushMethods
    {
        Task OnError(ErrorData info);
        Task OnUserData(UserData user);
        Task OnInfoData(InfoData info);
        Task OnEventCalendarData(EventCalendarState data);
        Task OnTransactionData(TransactionUpdateData data);
        Task OnLeagueMembersUpdate(int eventId, int leagueId, EventMemberData[] members);
        Task OnLeagueUpdate(int leagueId);
        Task OnBattleQueueAdded(BattleServerPlayerInfo playerInfo);
        Task OnBattleQueueRemoved(BattleServerPlayerInfo playerInfo);
        Task OnEventBattleMatched(BattleMatchedResponse response);
        Task OnEventBattleServerFound(BattleServerFoundResponse serverInfo);
        Task OnTournamentPlaceUpdated(EventMemberData updatedMemberData);
        Task OnTournamentBattleResult(EventMemberData result);
        /// <summary>
        /// A duel result carries only an unsigned 64-bit reward, while a team result carries the
        /// full BattleStats.
        /// </summary>
        Task OnDuelBattleResult(ulong reward);
        Task OnTeamBattleResult(BattleStats result);
        Task OnBattleFailed(int battleModeID);
    }
}
