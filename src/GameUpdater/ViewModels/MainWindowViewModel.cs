using GameUpdater.Services;
using ReactiveUI;

namespace GameUpdater.ViewModels;

/// <summary>
/// Joins the window's views around the one Updater, and holds the popup shown over them.
/// </summary>
public class MainWindowViewModel : ViewModelBase
{
    private ViewModelBase _popup;

    public MainWindowViewModel()
    {
        var updater = new Updater();
        PathInfo = new PathInfoViewModel(this, updater);
        ManageGame = new ManageGameViewModel(this);
        Downloader = new DownloaderViewModel(updater);
    }

    public PathInfoViewModel PathInfo { get; }

    public ManageGameViewModel ManageGame { get; }

    public DownloaderViewModel Downloader { get; }

    public ViewModelBase Popup { get => _popup; private set => this.RaiseAndSetIfChanged(ref _popup, value); }

    public void OpenPopup(ViewModelBase popup)
    {
        Popup = popup;
    }

    public void ClosePopup()
    {
        Popup = null;
    }
}
