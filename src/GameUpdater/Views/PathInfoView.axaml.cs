using Avalonia.Controls;
using Avalonia.Markup.Xaml;

namespace GameUpdater.Views;

public class PathInfoView : UserControl
{
    public PathInfoView()
    {
        AvaloniaXamlLoader.Load(this);
    }
}
