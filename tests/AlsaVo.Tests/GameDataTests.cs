using System;
using AlsaVo;
using UnityObjectInfo;
using UnityUtility;
using Xunit;

namespace AlsaVo.Tests
{
    /// <summary>
    /// Loads exported game data the way a client does, then asks the shared code about it. The
    /// registry is static, so every test that loads data lives in this one class.
    /// </summary>
    public class GameDataTests
    {
        private static long Days(double days) => DateTime.UtcNow.AddDays(days).ToUnixMilliseconds();

        private static EventInfo Event(int id, double startInDays, int daysCount = 3) =>
            new EventInfo { ID = id, StartDate = Days(startInDays), DaysCount = daysCount };

        private static string Export(params EventInfo[] events)
        {
            var info = new AlsaVoInfo
            {
                Character = new CharacterInfoList { Items = { new CharacterInfo { ID = 1 }, new CharacterInfo { ID = 2, Enabled = false }, new CharacterInfo { ID = 3 } } },
                BattleRespawn = new BattleRespawnInfoList { Items = { new BattleRespawnInfo { ID = 5, Limit = 3 }, new BattleRespawnInfo { ID = 6, Limit = 2, Enabled = false } } },
                Event = new EventInfoList(),
            };
            info.Event.Items.AddRange(events);
            return JSON.Write(info);
        }

        [Fact]
        public void Load_registers_every_list_for_lookups_by_id_type_and_ref()
        {
            Assert.True(AlsaVoInfoLoader.Load(Export()));
            Assert.Null(AlsaVoInfoLoader.LoadError);

            Assert.True(ObjectInfo.TryGetByID(2, out CharacterInfo disabled));
            Assert.False(disabled.Enabled);
            Assert.False(ObjectInfo.TryGetByID(4, out CharacterInfo _));
            Assert.True(ObjectInfo.TryGetByType(out InfoList<CharacterInfo> characters));
            Assert.IsType<CharacterInfoList>(characters);
            Assert.Equal(new[] { 1, 3 }, characters.Enabled.ConvertAll(c => c.ID));
            Assert.Equal(3, new BattleRespawnInfoRef { ID = 5 }.GetAsset().Limit);
            Assert.Null(new BattleRespawnInfoRef { ID = 7 }.GetAsset());
        }

        [Fact]
        public void Bad_data_sets_LoadError_and_keeps_the_earlier_lists_while_a_new_load_replaces_them()
        {
            Assert.True(AlsaVoInfoLoader.Load(Export()));
            Assert.False(AlsaVoInfoLoader.Load("{ \"Character\": [ broken"));
            Assert.NotNull(AlsaVoInfoLoader.LoadError);
            Assert.True(ObjectInfo.TryGetByType(out CharacterInfoList _));
            Assert.False(AlsaVoInfoLoader.Load(""));
            Assert.False(AlsaVoInfoLoader.Load("{ \"Character\": { \"Items\": null } }"));

            Assert.True(AlsaVoInfoLoader.Load("{ \"ExportDate\": 1 }"));
            Assert.False(ObjectInfo.TryGetByType(out CharacterInfoList _));
        }

        [Fact]
        public void Knight_character_comes_from_its_CharacterID_else_from_its_UID_among_enabled_characters()
        {
            Assert.True(AlsaVoInfoLoader.Load(Export()));

            Assert.Equal(3, KnightUtils.GetCharacterInfoByKnight(new KnightData { CharacterID = 3, UID = "1234abcdefgh0000" }).ID);
            // 12340003 is index 1 of the enabled [1, 3]; counting the disabled 2 it would pick 2.
            Assert.Equal(3, KnightUtils.GetCharacterInfoByKnight(new KnightData { CharacterID = 9, UID = "1234abcdefgh0003" }).ID);
            Assert.Equal(3, KnightUtils.GetCharacterInfoByKnightUID("short").ID);
        }

        [Fact]
        public void Knight_id_strings_convert_both_ways()
        {
            Assert.Equal("1234...5678", KnightUtils.IntToShortString(12345678));
            Assert.Equal("0123...4567", KnightUtils.IntToShortString(1234567));
            Assert.Equal(12345678, KnightUtils.ShortStringToInt("1234...5678"));
            Assert.Equal(99999999, KnightUtils.ShortStringToInt("12ab...5678"));
            Assert.Equal("", KnightUtils.FullStringToShortString("1234567"));
        }

        [Fact]
        public void Current_event_counts_whole_days_and_next_event_is_the_earliest_not_yet_started()
        {
            EventInfo running = Event(1, -1.5), later = Event(2, 5), sooner = Event(3, 2);
            Assert.True(AlsaVoInfoLoader.Load(Export(later, running, sooner)));

            Assert.True(EventInfoUtils.TryGetCurrentEvent(out EventInfo current, out int day));
            Assert.Equal((1, 1), (current.ID, day));
            Assert.True(EventInfoUtils.TryGetNextEvent(out EventInfo next));
            Assert.Equal(3, next.ID);
            Assert.True(ObjectInfo.TryGetByType(out EventInfoList events));
            Assert.Equal(new[] { 1, 3, 2 }, events.SortedByDate.ConvertAll(e => e.ID));

            EventInfo disabled = Event(5, -1);
            disabled.Enabled = false;
            Assert.True(AlsaVoInfoLoader.Load(Export(Event(4, -10), disabled)));
            Assert.False(EventInfoUtils.TryGetCurrentEvent(out _, out _));
            Assert.False(EventInfoUtils.TryGetNextEvent(out _));
        }

        [Fact]
        public void Event_end_date_and_league_index()
        {
            EventInfo info = Event(1, 0, 7);
            info.Leagues = new[] { new EventInfo.EventLeague { League = new LeagueInfoRef { ID = 7 } }, new EventInfo.EventLeague { League = new LeagueInfoRef { ID = 9 } } };

            Assert.Equal(7 * 24 * 3600 * 1000L, info.EndDate - info.StartDate);
            Assert.Equal(1, info.GetLeagueIndex(9));
            Assert.Equal(-1, info.GetLeagueIndex(8));
        }

        [Fact]
        public void Respawn_limit_needs_an_enabled_component()
        {
            Assert.True(AlsaVoInfoLoader.Load(Export()));

            var mode = new BattleModeInfo { Respawn = new BattleRespawnInfoRef { ID = 5 } };
            Assert.True(mode.Respawn.TryGetRespawnLimit(out int limit));
            Assert.Equal(3, limit);
            foreach (var disabledOrMissing in new[] { new BattleRespawnInfoRef { ID = 6 }, new BattleRespawnInfoRef { ID = 8 }, new BattleRespawnInfoRef(), null })
            {
                Assert.False(disabledOrMissing.TryGetRespawnLimit(out limit));
                Assert.Equal(0, limit);
            }
        }
    }
}
