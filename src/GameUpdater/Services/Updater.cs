using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using AlsaVo;
using GameUpdater.Services.Download;
using UnityUtility;

namespace GameUpdater.Services
{
    /// <summary>
    /// Installs the patches that the update server's manifest (GameConfig's UpdateUrls for this
    /// platform) lists above the local version: each zip is downloaded into TmpDirectory, unpacked
    /// into GameDirectory and recorded in the local manifest. Events are raised on the caller's
    /// context.
    /// </summary>
    public class Updater
    {
        private static readonly HttpClient s_client = new HttpClient();

        private readonly string _gameDirectory = ConfigLoaderHolder.Instance.Read("GameDirectory", "General");
        private readonly string _tmpDirectory = ConfigLoaderHolder.Instance.Read("TmpDirectory", "General");
        private readonly string _localManifest = ConfigLoaderHolder.Instance.Read("LocalManifest", "General");
        private List<Patch> _pendingPatches = new List<Patch>();
        private TaskCompletionSource _paused;

        public event Action<object, int, int> OnPatchChanged;
        public event Action<object> OnPatchFinished;

        /// <summary>
        /// The stage with its bytes or files done and their total (-1 when the server sends none).
        /// </summary>
        public event Action<ProgressType, long, long> OnProgressChanged;

        public string LocalVersion => Manifest.Load(_localManifest).Version;

        public bool HasUpdates => _pendingPatches.Count > 0;

        private static string ManifestUrl
        {
            get
            {
                UpdateUrls urls = GameConfig.Instance.UpdateUrls;
                return OperatingSystem.IsWindows() ? urls.win : OperatingSystem.IsMacOS() ? urls.mac : urls.lnx;
            }
        }

        /// <summary>
        /// An unreachable server or a bad manifest is logged and means no update.
        /// </summary>
        public bool CheckUpdates()
        {
            try
            {
                _pendingPatches = Task.Run(FetchPendingPatches).Result;
            }
            catch (Exception ex)
            {
                Log.Error("[Updater] no update: {0}", ex.GetBaseException().Message);
                _pendingPatches = new List<Patch>();
            }

            return HasUpdates;
        }

        public Patch GetNewestPatch()
        {
            return _pendingPatches.Last();
        }

        /// <summary>
        /// Holds the running transfer after its current chunk; Resume carries the same transfer on.
        /// </summary>
        public void Pause()
        {
            _paused ??= new TaskCompletionSource();
        }

        public void Resume()
        {
            _paused?.TrySetResult();
            _paused = null;
        }

        /// <summary>
        /// Each patch is recorded as soon as it is installed, so a failure keeps the ones before it.
        /// </summary>
        public async Task Download()
        {
            OnProgressChanged?.Invoke(ProgressType.Pathes, 0, 1);
            _pendingPatches = await FetchPendingPatches();
            Manifest local = Manifest.Load(_localManifest);
            Directory.CreateDirectory(_tmpDirectory);

            for (int i = 0; i < _pendingPatches.Count; i++)
            {
                Patch patch = _pendingPatches[i];
                OnPatchChanged?.Invoke(this, i + 1, _pendingPatches.Count);
                string zipPath = Path.Combine(_tmpDirectory, patch.Version + ".zip");
                await DownloadFile(new Uri(new Uri(ManifestUrl), patch.Url), zipPath);
                await Unpack(zipPath, local);
                local.Version = patch.Version;
                local.Save(_localManifest);
                File.Delete(zipPath);
                Log.Info("[Updater] installed {0}", patch.Version);
            }

            _pendingPatches.Clear();
            OnPatchFinished?.Invoke(this);
        }

        private async Task<List<Patch>> FetchPendingPatches()
        {
            Manifest remote = Manifest.Read(await HttpUtils.Get(ManifestUrl));
            var localVersion = new Version(LocalVersion);
            return remote.Patches.Where(patch => new Version(patch.Version) > localVersion).OrderBy(patch => new Version(patch.Version)).ToList();
        }

        private async Task DownloadFile(Uri url, string path)
        {
            using HttpResponseMessage response = await s_client.GetAsync(url, HttpCompletionOption.ResponseHeadersRead);
            response.EnsureSuccessStatusCode();
            long total = response.Content.Headers.ContentLength ?? -1;
            await using Stream source = await response.Content.ReadAsStreamAsync();
            await using FileStream target = File.Create(path);
            var buffer = new byte[81920];
            long done = 0;
            int read;
            while ((read = await source.ReadAsync(buffer)) > 0)
            {
                await target.WriteAsync(buffer.AsMemory(0, read));
                done += read;
                OnProgressChanged?.Invoke(ProgressType.Download, done, total);
                TaskCompletionSource paused = _paused;
                if (paused != null)
                    await paused.Task;
            }
        }

        private async Task Unpack(string zipPath, Manifest local)
        {
            using ZipArchive zip = ZipFile.OpenRead(zipPath);
            for (int i = 0; i < zip.Entries.Count; i++)
            {
                OnProgressChanged?.Invoke(ProgressType.Unpacking, i, zip.Entries.Count);
                ZipArchiveEntry entry = zip.Entries[i];
                // A folder entry has no name.
                if (entry.Name == "")
                    continue;

                string target = Path.Combine(_gameDirectory, entry.FullName);
                string hash = await Task.Run(() =>
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(target));
                    entry.ExtractToFile(target, true);
                    return Manifest.Hash(target);
                });
                local.SetFile(entry.FullName, hash);
            }

            OnProgressChanged?.Invoke(ProgressType.Unpacking, zip.Entries.Count, zip.Entries.Count);
        }
    }
}
