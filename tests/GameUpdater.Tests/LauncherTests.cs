/*
 * Runs the launcher end to end against TestUpdateServer. Each test makes a server, which writes
 * the config and moves the working directory to a new game folder. The view models check the
 * manifest when they are built and then download patches, check files, uninstall or drive the
 * headless window. Files are then checked under the relative folders bin and tmp and the local
 * manifest update.xml. Two tests replace the system browser and PATH to observe a link click.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Headless;
using Avalonia.Headless.XUnit;
using Avalonia.Input;
using Avalonia.VisualTree;
using GameUpdater.Services;
using GameUpdater.Services.Download;
using GameUpdater.ViewModels;
using GameUpdater.Views;
using Xunit;

namespace GameUpdater.Tests
{
    public class LauncherTests
    {
        /// <summary>
        /// 1.10.0 comes after 1.9.0 only when versions compare as numbers.
        /// </summary>
        private static TestUpdateServer ServerWithTwoPatches()
        {
            // AddPatch prepends, so the manifest lists 1.9.0 before 1.10.0. Both patches write the
            // same file, so its final content shows which ran last; only 1.10.0 adds
            // data/levels.txt.
            var server = new TestUpdateServer();
            server.AddPatch("1.10.0", ("alsavo", "game 1.10"), ("data/levels.txt", "levels"));
            server.AddPatch("1.9.0", ("alsavo", "game 1.9"));
            return server;
        }

        private static async Task<MainWindowViewModel> Installed()
        {
            // Building the view model reads the manifest; the download then installs every pending
            // patch.
            var launcher = new MainWindowViewModel();
            await launcher.Downloader.StartDownload();
            return launcher;
        }

        [Fact]
        public async Task Download_installs_each_pending_patch_in_version_order_and_records_it()
        {
            using TestUpdateServer server = ServerWithTwoPatches();
            var launcher = new MainWindowViewModel();
            // The pending version is known as soon as the view model is built, before any
            // download.
            Assert.Equal("New version available: 1.10.0", launcher.PathInfo.PatchInfo);
            Assert.True(launcher.Downloader.DownloadVisible);
            Assert.False(launcher.Downloader.PlayGameVisible);

            await launcher.Downloader.StartDownload();

            Assert.Equal("Current version: 1.10.0", launcher.PathInfo.PatchInfo);
            Assert.True(launcher.Downloader.PlayGameVisible);
            Assert.False(launcher.Downloader.DownloadVisible || launcher.Downloader.PauseVisible);
            Assert.Equal("game 1.10", server.GameFile("alsavo"));
            Assert.Equal("levels", server.GameFile("data/levels.txt"));
            // The manifest is requested twice before either zip, and 1.9.0's zip comes before
            // 1.10.0's.
            Assert.Equal(new[] { "/patches/update.xml", "/patches/update.xml", "/patches/zips/1.9.0.zip", "/patches/zips/1.10.0.zip" }, server.Requests);
            Manifest local = Manifest.Load("update.xml");
            Assert.Equal("1.10.0", local.Version);
            Assert.Equal(new[] { "alsavo", "data/levels.txt" }, local.Files.Select(file => file.Path).OrderBy(path => path));
            // The recorded hash matches the installed file under bin, while the manifest keeps
            // paths relative to bin.
            Assert.Equal(Manifest.Hash("bin/alsavo"), local.Files.Single(file => file.Path == "alsavo").Hash);
            // Downloaded zips do not stay in tmp after installing.
            Assert.Empty(Directory.GetFiles("tmp"));

            // A new launcher after the install finds nothing pending.
            Assert.False(new MainWindowViewModel().Downloader.DownloadVisible);
        }

        [Fact]
        public async Task Pause_holds_the_transfer_and_Resume_carries_the_same_one_on()
        {
            using var server = new TestUpdateServer();
            // The zip is stored uncompressed, so 400000 characters arrive as several progress
            // reports.
            server.AddPatch("2.0.0", ("assets.bin", new string('x', 400000)));
            var updater = new Updater();
            updater.CheckUpdates();
            var downloader = new DownloaderViewModel(updater);
            int chunks = 0;
            // The first Download report pauses from inside the progress handler, while the
            // transfer is running.
            updater.OnProgressChanged += (stage, done, total) =>
            {
                if (stage == ProgressType.Download && ++chunks == 1)
                    downloader.PauseDownload();
            };

            Task download = downloader.StartDownload();
            // Half a second with no further reports and no completion shows the pause holds.
            await Task.Delay(500);
            Assert.False(download.IsCompleted);
            Assert.Equal(1, chunks);
            Assert.True(downloader.ResumeVisible && !downloader.PauseVisible);
            Assert.Equal("Patch 1 of 1: downloading", downloader.ProgressInfoText);
            // Progress sits between the start and the end, in percent.
            Assert.InRange(downloader.Progress, 0.01, 99);

            downloader.ResumeDownload();
            Assert.True(downloader.PauseVisible && !downloader.ResumeVisible);
            await download;

            Assert.True(chunks > 1);
            Assert.Equal(400000, server.GameFile("assets.bin").Length);
            // Only one request for the zip shows that resuming carries on the same transfer rather
            // than starting again.
            Assert.Single(server.Requests, "/patches/zips/2.0.0.zip");
            Assert.Equal("100%", downloader.ProgressText);
        }

        [Fact]
        public async Task A_server_that_is_down_or_a_bad_manifest_or_patch_means_no_update_and_Download_again()
        {
            using TestUpdateServer server = ServerWithTwoPatches();
            // A manifest that is not valid XML counts as no update: version 0.0.0 and Play
            // offered.
            server.SetManifest("<Manifest><Patch Version=\"one\"");
            var launcher = new MainWindowViewModel();
            Assert.Equal("Current version: 0.0.0", launcher.PathInfo.PatchInfo);
            Assert.True(launcher.Downloader.PlayGameVisible);

            // The manifest still lists 1.9.0, but its zip is gone, so the server answers 404.
            server.Files.Remove("/patches/zips/1.9.0.zip");
            server.SetManifest("<Manifest><Patch Version=\"1.9.0\" Url=\"zips/1.9.0.zip\" /></Manifest>");
            launcher = new MainWindowViewModel();
            await launcher.Downloader.StartDownload();
            Assert.True(launcher.Downloader.DownloadVisible);
            Assert.False(launcher.Downloader.PlayGameVisible);
            // The failure text starts with "Download failed" and includes the status code, and
            // Download is offered again.
            Assert.Contains("404", launcher.Downloader.ProgressInfoText);
            Assert.StartsWith("Download failed", launcher.Downloader.ProgressInfoText);

            // With the config pointing at an address the test server does not serve, CheckUpdates
            // reports no update.
            TestUpdateServer.UseManifest("http://127.0.0.1:9/update.xml");
            Assert.False(new Updater().CheckUpdates());
        }

        [Fact]
        public async Task Check_files_passes_an_intact_install_and_a_changed_file_offers_Download_again()
        {
            using TestUpdateServer server = ServerWithTwoPatches();
            MainWindowViewModel launcher = await Installed();

            // Each check opens a CheckFilesViewModel popup, waits up to ten seconds for it to
            // finish, and expects the popup closed and progress at 100.
            async Task<string> CheckFiles()
            {
                launcher.ManageGame.CheckFiles();
                var check = Assert.IsType<CheckFilesViewModel>(launcher.Popup);
                var finished = new TaskCompletionSource();
                check.OnCheckFilesFinished += sender => finished.SetResult();
                await finished.Task.WaitAsync(TimeSpan.FromSeconds(10));
                Assert.Null(launcher.Popup);
                Assert.Equal(100, check.Progress);
                return check.StatusText;
            }

            Assert.Equal("All files are intact", await CheckFiles());
            Assert.Equal("1.10.0", new Updater().LocalVersion);

            // Appending changes the file's hash, so the check must name that file.
            File.AppendAllText("bin/data/levels.txt", "changed");
            Assert.Contains("data/levels.txt", await CheckFiles());
            // A file that is unchanged is not named in the result.
            Assert.DoesNotContain("alsavo", await CheckFiles());
            // After a failed check, a new launcher offers 1.10.0 again.
            Assert.Equal("New version available: 1.10.0", new MainWindowViewModel().PathInfo.PatchInfo);
        }

        [Fact]
        public async Task Uninstall_removes_the_installed_files_and_the_local_manifest()
        {
            using TestUpdateServer server = ServerWithTwoPatches();
            await Installed();
            // A file the launcher did not install must survive the uninstall.
            File.WriteAllText("bin/started.log", "not installed by the launcher");

            new Uninstall().PerformUninstall();

            Assert.False(File.Exists("update.xml"));
            Assert.Equal(new[] { "bin/started.log" }, Directory.GetFiles("bin", "*", SearchOption.AllDirectories));
        }

        [AvaloniaFact]
        public void Main_window_shows_every_view_and_the_popup()
        {
            // The server has no manifest, so the launcher's request gets a 404.
            using var server = new TestUpdateServer();
            var launcher = new MainWindowViewModel();
            var window = new MainWindow { DataContext = launcher };
            window.Show();
            launcher.OpenPopup(new CheckFilesViewModel());
            window.UpdateLayout();

            var controls = window.GetVisualDescendants().ToList();
            Assert.Single(controls.OfType<PathInfoView>());
            Assert.Single(controls.OfType<ManageGameView>());
            Assert.Single(controls.OfType<DownloaderView>());
            Assert.Single(controls.OfType<CheckFilesView>());
            // The 404 reason must not be shown; the window shows version 0.0.0 instead.
            Assert.DoesNotContain(controls.OfType<TextBlock>(), text => text.Text?.StartsWith("Not Found") == true);
            Assert.Contains(controls.OfType<TextBlock>(), text => text.Text == "Current version: 0.0.0");
            // Every button, including the popup's, must be enabled.
            Assert.All(controls.OfType<Button>(), button => Assert.True(button.IsEffectivelyEnabled, button.ToString()));
            launcher.ClosePopup();
            window.UpdateLayout();
            Assert.Empty(window.GetVisualDescendants().OfType<CheckFilesView>());
        }

        [AvaloniaFact]
        public async Task A_click_on_the_news_link_opens_its_address_in_the_browser()
        {
            using var server = new TestUpdateServer();
            string opened = Path.Combine(server.GameFolder, "opened.txt");
            string browser = Directory.CreateTempSubdirectory().FullName;
            // The fake xdg-open writes its argument to a .part file and then renames it, so the
            // test never reads a half-written file.
            File.WriteAllText(Path.Combine(browser, "xdg-open"), $"#!/bin/sh\necho \"$1\" > '{opened}.part' && mv '{opened}.part' '{opened}'\n");
            File.SetUnixFileMode(Path.Combine(browser, "xdg-open"), UnixFileMode.UserRead | UnixFileMode.UserWrite | UnixFileMode.UserExecute);
            string path = Environment.GetEnvironmentVariable("PATH");
            // Putting the folder first on PATH makes the launcher find the fake xdg-open before
            // the real one.
            Environment.SetEnvironmentVariable("PATH", browser + ":" + path);
            try
            {
                var window = new MainWindow { DataContext = new MainWindowViewModel() };
                window.Show();
                // The path info view holds a single button, the news link, which is clicked at its
                // centre in window coordinates.
                Button link = window.GetVisualDescendants().OfType<PathInfoView>().Single().GetVisualDescendants().OfType<Button>().Single();
                Point centre = link.TranslatePoint(new Point(link.Bounds.Width / 2, link.Bounds.Height / 2), window).Value;
                window.MouseDown(centre, MouseButton.Left);
                window.MouseUp(centre, MouseButton.Left);

                // The script runs in another process, so the test polls for up to 100 × 50 ms = 5
                // seconds.
                for (int wait = 0; wait < 100 && !File.Exists(opened); wait++)
                    await Task.Delay(50);
                Assert.Equal("https://example.com/\n", File.ReadAllText(opened));
            }
            finally
            {
                // PATH is restored even when the click or the assertion fails.
                Environment.SetEnvironmentVariable("PATH", path);
            }
        }

        [Fact]
        public void Settings_are_relative_on_Linux_and_General_is_the_default_section()
        {
            IConfigLoader settings = ConfigLoaderHolder.Instance;
            // On Linux the settings are relative to the working directory, which the server sets
            // to the game folder, and BuildType is empty.
            Assert.Equal(("bin", "tmp", "update.xml", "bin/alsavo", ""),
                (settings.Read("GameDirectory", "General"), settings.Read("TmpDirectory", "General"), settings.Read("LocalManifest", "General"), settings.Read("GameExe", "General"), settings.Read("BuildType", "General")));
            Assert.Equal("bin", settings.Read("GameDirectory"));
            // A section other than General holds no values and gives null, while an unknown key
            // throws.
            Assert.Null(settings.Read("GameDirectory", "Other"));
            Assert.Throws<NotImplementedException>(() => settings.Read("Unknown", "General"));
        }
    }
}
