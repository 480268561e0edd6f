/*
 * Declares the asynchronous calls a battle server makes to the hub. It logs in with its IP, port
 * and player limit, reports each player's connect, spawn and disconnect by access token, and sends
 * the final BattleStats. It also inherits version verification from the common interface.
 */
using AlsaVo.Common.Models.CommonHubShared;
using System.Threading.Tasks;

namespace AlsaVo.Common.Models.BattleServerHubShared
{
    public interface IBattleServerHubInvokeMethods : IHubCommonInvokeMethods
    {
        Task<string> InvokeLogin(string ip, int port, int playerCountLimit);
        Task<PlayerConnectedResponse> InvokePlayerConnected(string playerAccessToken);
        Task InvokePlayerSpawned(string playerAccessToken);
        Task InvokePlayerDisconnected(string playerAccessToken, object payload);
        Task InvokeBattleComplete(BattleStats stats);
    }
}
