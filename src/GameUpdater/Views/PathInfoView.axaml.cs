using Avalonia.Controls;
using Avalonia.Interactivity;
using Avalonia.Markup.Xaml;
using GameUpdater.ViewModels;

namespace GameUpdater.Views;

public class PathInfoView : UserControl
{
    public PathInfoView()
    {
        AvaloniaXamlLoader.Load(this);
    }

    private void OpenLink(object sender, RoutedEventArgs e)
    {
        ((PathInfoViewModel)DataContext).OpenLink((string)((Button)sender).Tag);
    }
}
