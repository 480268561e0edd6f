using Avalonia.Controls;
using Avalonia.Markup.Xaml;

namespace GameUpdater.Views;

/// <summary>
/// Shows the patch info, manage-game and downloader views, and the popup over them while one is open.
/// </summary>
public class MainWindow : Window
{
    public MainWindow()
    {
        AvaloniaXamlLoader.Load(this);
    }
}
