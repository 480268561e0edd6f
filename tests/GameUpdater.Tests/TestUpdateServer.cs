/*
 * Sets up the tests of the game updater. TestAppBuilder starts the app on Avalonia's headless
 * platform for the window tests. TestUpdateServer serves the byte arrays in Files from a loopback
 * HttpListener and records each requested path in Requests. Its constructor writes GameConfig.json
 * next to the test binaries so the launcher asks this server, then moves the working directory
 * into a new game folder. Dispose stops serving, restores the directory and deletes the folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using AlsaVo;
using Avalonia;
using Avalonia.Headless;
using Xunit;

[assembly: AvaloniaTestApplication(typeof(GameUpdater.Tests.TestAppBuilder))]
// The tests change the working directory, which is the game folder.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GameUpdater.Tests
{
    public class TestAppBuilder
    {
        public static AppBuilder BuildAvaloniaApp() => AppBuilder.Configure<App>().UseHeadless(new AvaloniaHeadlessPlatformOptions());
    }

    /// <summary>
    /// An update server on 127.0.0.1 with a manifest and patch zips made in the test, which
    /// GameConfig.json in the app folder points at; the working directory is a new game folder.
    /// </summary>
    public sealed class TestUpdateServer : IDisposable
    {
        private readonly HttpListener _listener = new HttpListener();
        private readonly string _workingDirectory = Environment.CurrentDirectory;
        /// <summary>
        /// Holds the Patch elements added so far, the latest added first.
        /// </summary>
        private string _patches = "";

        public readonly Dictionary<string, byte[]> Files = new Dictionary<string, byte[]>();
        public readonly List<string> Requests = new List<string>();
        public readonly string GameFolder = Directory.CreateTempSubdirectory().FullName;

        public TestUpdateServer()
        {
            // Port 0 makes the system choose a free port, which is read and freed for the
            // HttpListener prefix.
            var port = new TcpListener(IPAddress.Loopback, 0);
            port.Start();
            string prefix = $"http://127.0.0.1:{((IPEndPoint)port.LocalEndpoint).Port}/";
            port.Stop();
            _listener.Prefixes.Add(prefix);
            _listener.Start();
            // On the thread pool, as the window test blocks the UI thread while the launcher checks.
            _ = Task.Run(Serve);
            // GameConfig.json goes into the app base directory, not the working directory, so it
            // is written before the directory changes.
            UseManifest(prefix + "patches/update.xml");
            Environment.CurrentDirectory = GameFolder;
        }

        public static void UseManifest(string url)
        {
            var urls = new UpdateUrls { win = url, mac = url, lnx = url };
            File.WriteAllText(Path.Combine(AppContext.BaseDirectory, "GameConfig.json"), JSON.Write(new GameConfig { UpdateUrls = urls }));
            // The config must load, otherwise later tests would run against a stale server
            // address.
            Assert.True(GameConfig.LoadInstance());
        }

        /// <summary>
        /// Stored uncompressed, so the zip is as large as its files.
        /// </summary>
        public void AddPatch(string version, params (string path, string text)[] files)
        {
            var stream = new MemoryStream();
            // leaveOpen keeps the memory stream usable once the archive is disposed, and disposing
            // writes the zip's directory so that ToArray gets a complete zip.
            using (var zip = new ZipArchive(stream, ZipArchiveMode.Create, true))
            {
                foreach ((string path, string text) in files)
                {
                    // Each entry's writer is disposed before the next entry is created, since an
                    // archive being created takes one open entry at a time.
                    using var writer = new StreamWriter(zip.CreateEntry(path, CompressionLevel.NoCompression).Open());
                    writer.Write(text);
                }
            }

            Files[$"/patches/zips/{version}.zip"] = stream.ToArray();
            _patches = $"<Patch Version=\"{version}\" Url=\"zips/{version}.zip\" />" + _patches;
            // The manifest is rebuilt from every patch added so far, replacing any text set
            // earlier with SetManifest.
            SetManifest($"<Manifest>{_patches}</Manifest>");
        }

        public void SetManifest(string xml)
        {
            Files["/patches/update.xml"] = System.Text.Encoding.UTF8.GetBytes(xml);
        }

        public string GameFile(string path) => File.ReadAllText(Path.Combine(GameFolder, "bin", path));

        private async Task Serve()
        {
            while (true)
            {
                HttpListenerContext context;
                try
                {
                    // Stopping the listener makes this throw, which ends the loop.
                    context = await _listener.GetContextAsync();
                }
                catch (Exception)
                {
                    return;
                }

                string path = context.Request.Url.AbsolutePath;
                // The loop runs on the thread pool while tests read the list, so additions are
                // locked.
                lock (Requests)
                    Requests.Add(path);
                if (Files.TryGetValue(path, out byte[] data))
                {
                    // Setting the length lets the client know the total size for its progress.
                    context.Response.ContentLength64 = data.Length;
                    await context.Response.OutputStream.WriteAsync(data);
                }
                else
                {
                    // An unknown path gets 404 with an empty body.
                    context.Response.StatusCode = 404;
                }
                context.Response.Close();
            }
        }

        public void Dispose()
        {
            // Stopping first ends the serve loop before the folder is removed.
            _listener.Stop();
            // The earlier directory is restored so later tests start from it, and then the game
            // folder is deleted with everything in it.
            Environment.CurrentDirectory = _workingDirectory;
            Directory.Delete(GameFolder, true);
        }
    }
}
