/*
 * Backs the game-management view. CheckFiles shows a CheckFilesViewModel as a popup on the parent
 * MainWindowViewModel and closes it when the check reports that it has finished. Uninstall asks
 * for Yes/No confirmation before running the uninstall services.
 */
using Avalonia.Controls;
using GameUpdater.Services;
using MessageBox.Avalonia;
using MessageBox.Avalonia.DTO;
using MessageBox.Avalonia.Enums;

namespace GameUpdater.ViewModels;

public class ManageGameViewModel : ViewModelBase
{
    private readonly MainWindowViewModel _parentViewModel;

    public ManageGameViewModel(MainWindowViewModel parentViewModel)
    {
        _parentViewModel = parentViewModel;
    }

    public void CheckFiles()
    {
        var checkFilesViewModel = new CheckFilesViewModel();
        // The handler is attached before OpenPopup, so the finished event closes the popup through
        // the parent.
        checkFilesViewModel.OnCheckFilesFinished += delegate
        {
            _parentViewModel.ClosePopup();
        };
        _parentViewModel.OpenPopup(checkFilesViewModel);
    }

    public void Uninstall()
    {
        var messageBox = new MessageBoxStandardParams
        {
            ContentTitle = "Uninstall",
            ContentMessage = "Are you sure, that you want to uninstall the game?",
            ButtonDefinitions = ButtonEnum.YesNo,
            Icon = MessageBox.Avalonia.Enums.Icon.Question,
            WindowStartupLocation = WindowStartupLocation.CenterScreen
        };

        // Show returns a task that completes with the pressed button. Uninstall returns without
        // waiting for it. In the continuation, any answer other than Yes leaves the game
        // installed.
        MessageBoxManager.GetMessageBoxStandardWindow(messageBox).Show().ContinueWith((task) =>
        {

            if (task.Result != ButtonResult.Yes)
                return;

            new Uninstall().PerformUninstall();
        });
    }
}
