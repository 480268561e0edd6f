/*
 * Declares the calls a game client makes to the hub, each returning a Task. They cover login by
 * wallet, login id or access token, reconnect and sign-out, plus info, league, event and
 * transaction lookups. They also start or cancel battles and manage tournament groups. Version
 * verification is inherited from the common interface.
 */
using AlsaVo.Common.Models.CommonHubShared;
using System;
using System.Threading.Tasks;

namespace AlsaVo.Common.Models.GameClientHubShared
{
    public interface IHubInvokeMethods : IHubCommonInvokeMethods
    {
        Task<UserData> InvokeFakeLogin(string wallet);
        Task<Guid> InvokeGetLoginId();
        Task<UserData> InvokeLogin(Guid loginId);
        Task<UserData> InvokeReconnect(string accessToken);
        Task InvokeSignOut();
        Task<InfoData> InvokeGetInfo();
        Task<EventMemberData[]> InvokeGetLeagueMembersByKnight(int knightId);
        Task<EventMemberData> InvokeGetEventMemberDataByKnight(int knightId);
        Task<EventCalendarState> InvokeGetEventCalendar();
        Task<TransactionUpdateData[]> InvokeGetTransactions();
        Task<StartBattleResponse> InvokeStartBattle(StartBattleRequest request);
        Task<CancelEventBattleResponse> InvokeCancelBattle(CancelBattleRequest request);
        Task<BattleServerPlayerInfo[]> InvokeGetPlayersInEventBattle();
        Task InvokeAddToTournamentGroup(int knightId);
        Task InvokeRemoveFromTournamentGroup(int knightId);
    }
}
