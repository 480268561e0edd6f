using System;
using System.Threading.Tasks;
using GameUpdater.Services;
using GameUpdater.Services.Download;
using ReactiveUI;
using UnityUtility;

namespace GameUpdater.ViewModels;

/// <summary>
/// Drives the Updater's download and shows its progress; one of Download, Pause, Resume and Play
/// is visible at a time.
/// </summary>
public class DownloaderViewModel : StartGameViewModel
{
    private readonly Updater _updater;
    private double _progress;
    private string _progressText;
    private string _progressInfoText;
    private bool _playGameVisible;
    private bool _downloadVisible;
    private bool _pauseVisible;
    private bool _resumeVisible;
    private int _currentPatch;
    private int _amountPatches;

    public DownloaderViewModel(Updater updater)
    {
        _updater = updater;
        updater.OnPatchChanged += (sender, currentPatch, amountPatches) => (_currentPatch, _amountPatches) = (currentPatch, amountPatches);
        updater.OnProgressChanged += _onProgressChanged;
        DownloadVisible = updater.HasUpdates;
        PlayGameVisible = !DownloadVisible;
    }

    /// <summary>
    /// A failed download is logged and shown, and Download is offered again.
    /// </summary>
    public async Task StartDownload()
    {
        DownloadVisible = false;
        PauseVisible = true;
        Exception error = await _updater.Download().Catch();
        PauseVisible = false;
        ResumeVisible = false;
        if (error != null)
        {
            Log.Error("[Downloader] download failed: {0}", error.Message);
            ProgressInfoText = "Download failed: " + error.Message;
            DownloadVisible = true;
            return;
        }

        ProgressInfoText = "";
        PlayGameVisible = true;
    }

    public void PauseDownload()
    {
        _updater.Pause();
        PauseVisible = false;
        ResumeVisible = true;
    }

    public void ResumeDownload()
    {
        _updater.Resume();
        ResumeVisible = false;
        PauseVisible = true;
    }

    private void _onProgressChanged(ProgressType stage, long done, long total)
    {
        Progress = total > 0 ? 100.0 * done / total : 0;
        ProgressText = $"{Progress:0}%";
        ProgressInfoText = stage switch
        {
            ProgressType.Download => $"Patch {_currentPatch} of {_amountPatches}: downloading",
            ProgressType.Unpacking => $"Patch {_currentPatch} of {_amountPatches}: unpacking",
            _ => "Checking patches"
        };
    }

    public double Progress { get => _progress; set => this.RaiseAndSetIfChanged(ref _progress, value); }
    public string ProgressText { get => _progressText; set => this.RaiseAndSetIfChanged(ref _progressText, value); }
    public string ProgressInfoText { get => _progressInfoText; set => this.RaiseAndSetIfChanged(ref _progressInfoText, value); }
    public bool PlayGameVisible { get => _playGameVisible; set => this.RaiseAndSetIfChanged(ref _playGameVisible, value); }
    public bool DownloadVisible { get => _downloadVisible; set => this.RaiseAndSetIfChanged(ref _downloadVisible, value); }
    public bool PauseVisible { get => _pauseVisible; set => this.RaiseAndSetIfChanged(ref _pauseVisible, value); }
    public bool ResumeVisible { get => _resumeVisible; set => this.RaiseAndSetIfChanged(ref _resumeVisible, value); }
}
