using System;
using System.Collections.Generic;
using System.IO;
using AlsaVo;
using Newtonsoft.Json;
using Xunit;

namespace AlsaVo.Tests
{
    public class ConfigAndFileTests
    {
        [Fact]
        public void GameConfig_loads_from_the_app_folder_and_reports_a_missing_or_broken_file()
        {
            string path = Path.Combine(AppContext.BaseDirectory, "GameConfig.json");
            try
            {
                File.WriteAllText(path, "{ \"UpdateUrls\": { \"lnx\": \"http://localhost/update.xml\" } }");
                Assert.True(GameConfig.LoadInstance());
                Assert.Null(GameConfig.LoadError);
                Assert.Equal("http://localhost/update.xml", GameConfig.Instance.UpdateUrls.lnx);

                File.WriteAllText(path, "{ broken");
                Assert.False(GameConfig.LoadInstance());
                Assert.NotNull(GameConfig.LoadError);

                File.Delete(path);
                Assert.False(GameConfig.LoadInstance());
                Assert.Contains("GameConfig.json", GameConfig.LoadError);
                Assert.Equal("http://localhost/update.xml", GameConfig.Instance.UpdateUrls.lnx);
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void LoadInParents_finds_the_file_in_a_parent_folder_and_returns_errors_instead_of_throwing()
        {
            string root = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            string child = Path.Combine(root, "a", "b");
            Directory.CreateDirectory(child);
            try
            {
                File.WriteAllText(Path.Combine(root, "data.json"), JSON.Write(new Dictionary<string, int> { ["x"] = 1 }, true));
                File.WriteAllText(Path.Combine(root, "a", "broken.json"), "{ \"x\": ");

                (var data, Exception error) = FileUtils.LoadInParents<Dictionary<string, int>>(child, "data.json", "search {0}");
                Assert.Null(error);
                Assert.Equal(1, data["x"]);
                Assert.True(FileUtils.SearchInParents(child, "broken.json", "search {0}", out string found));
                Assert.Equal(Path.Combine(root, "a", "broken.json"), found);

                (data, error) = FileUtils.LoadInParents<Dictionary<string, int>>(child, "broken.json", "search {0}");
                Assert.Null(data);
                Assert.IsAssignableFrom<JsonException>(error);
                Assert.IsType<FileNotFoundException>(FileUtils.LoadInParents<Dictionary<string, int>>(child, "none.json", "search {0}").error);
                Assert.False(FileUtils.SearchInParents(null, "data.json", "search {0}", out _));
            }
            finally
            {
                Directory.Delete(root, true);
            }
        }

        [Fact]
        public void JSON_writes_compact_or_indented_and_reads_back()
        {
            var urls = new UpdateUrls { win = "w", lnx = "l" };
            Assert.Equal("{\"win\":\"w\",\"mac\":null,\"lnx\":\"l\"}", JSON.Write(urls));
            Assert.Contains("\n", JSON.Write(urls, true));
            Assert.Equal("l", JSON.Read<UpdateUrls>(JSON.Write(urls, true)).lnx);
        }
    }
}
