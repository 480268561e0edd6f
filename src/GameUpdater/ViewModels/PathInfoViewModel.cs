/*
 * Shows the version line for the patch view. The constructor subscribes to the Updater's patch
 * events and calls CheckUpdates once, showing either the newest patch version or the local
 * version. When patching finishes, the text switches to the local version. PatchInfo raises change
 * notifications, so bound views refresh.
 */
using GameUpdater.Extensions;
using GameUpdater.Services;
using ReactiveUI;

namespace GameUpdater.ViewModels;

public class PathInfoViewModel : ViewModelBase
{
    private readonly Updater _updater;
    private readonly MainWindowViewModel _parentViewModel;
    private string _patchInfo;

    public PathInfoViewModel(MainWindowViewModel parentViewModel, Updater updater)
    {
        _updater = updater;
        _parentViewModel = parentViewModel;

        updater.OnPatchChanged += _onPatchChanged;
        updater.OnPatchFinished += _onPatchFinished;

        // CheckUpdates runs synchronously inside the constructor.
        PatchInfo = updater.CheckUpdates() ? "New version available: " + _updater.GetNewestPatch().Version : "Current version: " + _updater.LocalVersion;

    }
    public void OpenLink(string url)
    {
        WebUrl.OpenBrowser(url);
    }

    private void _onPatchFinished(object sender)
    {
        PatchInfo = "Current version: " + _updater.LocalVersion;
    }

    private void _onPatchChanged(object sender, int currentPatch, int amountPatches)
    {
        
    }

    public string PatchInfo { get => _patchInfo; set => this.RaiseAndSetIfChanged(ref _patchInfo, value); }
}
