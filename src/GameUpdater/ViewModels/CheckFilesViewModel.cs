using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using GameUpdater.Services;
using ReactiveUI;
using UnityUtility;

namespace GameUpdater.ViewModels;

/// <summary>
/// Checks every file of the local manifest against its hash as soon as it is created. A missing or
/// changed file clears the installed version, so the next update check offers Download again.
/// </summary>
public class CheckFilesViewModel : ViewModelBase
{
    private readonly IConfigLoader _configLoader = ConfigLoaderHolder.Instance;
    private double _progress;
    private string _progressText;
    private string _statusText;

    public event Action<object> OnCheckFilesFinished;

    public CheckFilesViewModel()
    {
        _ = CheckFiles();
    }

    private async Task CheckFiles()
    {
        string gameDirectory = _configLoader.Read("GameDirectory", "General");
        string localManifest = _configLoader.Read("LocalManifest", "General");
        try
        {
            Manifest manifest = Manifest.Load(localManifest);
            var broken = new List<string>();
            for (int i = 0; i < manifest.Files.Count; i++)
            {
                ManifestFile file = manifest.Files[i];
                StatusText = "Checking " + file.Path;
                string path = Path.Combine(gameDirectory, file.Path);
                if (!await Task.Run(() => File.Exists(path) && Manifest.Hash(path) == file.Hash))
                    broken.Add(file.Path);
                Progress = 100.0 * (i + 1) / manifest.Files.Count;
                ProgressText = $"{i + 1} / {manifest.Files.Count}";
            }

            if (broken.Count > 0)
            {
                manifest.Version = null;
                manifest.Save(localManifest);
                StatusText = "Missing or changed, download again: " + string.Join(", ", broken);
            }
            else
            {
                StatusText = "All files are intact";
            }
        }
        catch (Exception ex)
        {
            StatusText = "Check failed: " + ex.Message;
        }

        Log.Info("[CheckFiles] {0}", StatusText);
        // Leaves the result readable for a moment before the popup closes.
        await Task.Delay(2000);
        OnCheckFilesFinished?.Invoke(this);
    }

    public double Progress { get => _progress; set => this.RaiseAndSetIfChanged(ref _progress, value); }
    public string ProgressText { get => _progressText; set => this.RaiseAndSetIfChanged(ref _progressText, value); }
    public string StatusText { get => _statusText; set => this.RaiseAndSetIfChanged(ref _statusText, value); }
}
