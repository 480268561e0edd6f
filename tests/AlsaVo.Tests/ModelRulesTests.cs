/*
 * Pins down the computed rules of the shared model types: Elo deltas, hub status texts,
 * transaction argument parsing, success flags, battle server capacity, yield arithmetic and
 * equality, login and cloning, and small derived values. Each test builds objects in memory and
 * checks their derived properties, with no server or state shared between tests.
 */
using System;
using System.Collections.Generic;
using AlsaVo;
using AlsaVo.Common.Models;
using AlsaVo.Common.Models.CommonHubShared;
using AlsaVo.Common.Models.GameClientHubShared;
using AlsaVo.Data;
using Xunit;

namespace AlsaVo.Tests
{
    public class ModelRulesTests
    {
        [Fact]
        public void Elo_moves_floored_points_from_loser_to_winner()
        {
            // With equal ratings the expected score is 0.5, so the winner gains 32 * 0.5 = 16 and
            // the loser loses the same.
            Assert.Equal((16, -16), ELO.Calculate(1500, 1500, 32, 400));
            // With the usual Elo expectation, 1600 against 1400 gives the first player about 0.76,
            // so the exchange is 32 * 0.24 = 7.69; flooring gives +7 to the winner and -8 to the
            // loser.
            Assert.Equal((7, -8), ELO.Calculate(1600, 1400, 32, 400));
        }

        [Fact]
        public void Every_hub_status_has_a_text_and_an_unknown_one_throws()
        {
            foreach (HubInvokeStatus status in Enum.GetValues<HubInvokeStatus>())
                Assert.False(string.IsNullOrEmpty(status.ToText()));
            Assert.Equal("Unable to find user", HubInvokeStatus.UserNotFound.ToText());
            // A status value with no text throws rather than returning an empty string.
            Assert.Throws<NotImplementedException>(() => ((HubInvokeStatus)99).ToText());
        }

        [Fact]
        public void Transaction_args_drop_empty_entries_and_none_and_only_final_states_are_done()
        {
            // Empty entries between commas are dropped, not returned as empty strings.
            Assert.Equal(new[] { "a", "b" }, new TransactionUpdateData { Args = "a,,b" }.ParsedArgs());
            // An entry of "none" empties the whole result, even when other entries follow it.
            Assert.Empty(new TransactionUpdateData { Args = "none,a" }.ParsedArgs());
            Assert.Empty(new TransactionUpdateData { Args = "" }.ParsedArgs());
            Assert.False(new TransactionUpdateData { Status = TransactionStatus.Pending }.IsDone);
            // Failed counts as a final state, so IsDone is true; Pending does not.
            Assert.True(new TransactionUpdateData { Status = TransactionStatus.Failed }.IsDone);
        }

        [Fact]
        public void Success_flags_follow_status_or_error()
        {
            // A default response, with its status left unset, counts as a success.
            Assert.True(new VersionVerificationResponse().Success);
            Assert.False(new VersionVerificationResponse { Status = HubInvokeStatus.InvalidGameVersion }.Success);
            Assert.False(new BattleServerFoundResponse { Status = HubInvokeStatus.UserNotFound }.Success);
            Assert.False(new StartBattleResponse { Status = HubInvokeStatus.FightNotAllowed }.Success);
            // For UserData, Success depends only on whether Error is null.
            Assert.True(new UserData { Error = null }.Success);
            Assert.False(new UserData { Error = "x" }.Success);
            Assert.True(new CancelEventBattleResponse().Success);
        }

        [Fact]
        public void Battle_server_is_full_at_either_cap()
        {
            // A mode cap of 0 makes the empty server full and free at the same time.
            var server = new BattleServerInfo { MaxPlayerCount = 2, MaxPlayersInMode = 0 };
            Assert.True(server.IsFull && server.IsFree);
            server.MaxPlayersInMode = 2;
            server.Players["a"] = new BattleServerPlayerInfo();
            // One player of a cap of two makes the server neither full nor free.
            Assert.False(server.IsFull || server.IsFree);
            server.Players["b"] = new BattleServerPlayerInfo();
            Assert.True(server.IsFull);
        }

        [Fact]
        public void Yield_is_clamped_at_zero_scaled_by_decimals_and_equality_compares_amounts_only()
        {
            // Yield is current minus frozen, 5000000 - 2000000 = 3000000; with Decimals left at
            // its default, the test expects that to be divided by 1,000,000, giving 3.
            var info = new Info { currentYield = 5000000, freezedYield = 2000000 };
            Assert.Equal(3000000UL, info.yield);
            Assert.Equal(3m, info.YieldWithDecimal);
            // A frozen amount above the current one gives 0 rather than wrapping the unsigned
            // subtraction.
            Assert.Equal(0UL, new Info { currentYield = 1, freezedYield = 2 }.yield);
            // Decimals takes no part in equality; only the two amounts are compared.
            Assert.True(info.Equals((object)new Info { currentYield = 5000000, freezedYield = 2000000, Decimals = 2 }));
            Assert.False(info.Equals((object)new Info { currentYield = 5000000 }));
            Assert.False(info.Equals("info"));
            // The hash follows the same two amounts, so the set keeps a single entry.
            Assert.Single(new HashSet<Info> { info, new Info { currentYield = 5000000, freezedYield = 2000000 } });
        }

        [Fact]
        public void User_is_logged_in_with_login_and_wallet_and_clones_shallowly()
        {
            // A login id alone is not enough; IsLoggedIn also needs a wallet.
            var user = new User { LoginId = Guid.NewGuid() };
            Assert.False(user.IsLoggedIn);
            user.Wallet = "w";
            Assert.True(user.IsLoggedIn);
            var clone = (User)user.Clone();
            Assert.NotSame(user, clone);
            // The clone is a new object but shares the same Items collection.
            Assert.Same(user.Items, clone.Items);
        }

        [Fact]
        public void Derived_counts_and_the_fight_window()
        {
            // Fights are allowed after a session End but not after a Start.
            Assert.True(new EventCalendarState { SessionChangeType = SessionChangeType.End }.FightAllowed);
            Assert.False(new EventCalendarState { SessionChangeType = SessionChangeType.Start }.FightAllowed);
            Assert.Equal(10, new BattlePlayersInfo { TeamCount = 2, PlayersPerTeam = 5 }.TotalPlayerCount);
            // AddSeconds does not enter DurationSeconds: 3 minutes give 180 even with 9 set.
            Assert.Equal(180f, new BattleTimeInfo { DurationMinutes = 3, AddSeconds = 9 }.DurationSeconds);
            // Ten characters give the first four, "..." and the last four; seven characters or
            // null give an empty string.
            Assert.Equal("abcd...ghij", "abcdefghij".ToShortId());
            Assert.Equal("", "abcdefg".ToShortId());
            Assert.Equal("", ((string)null).ToShortId());
        }
    }
}
