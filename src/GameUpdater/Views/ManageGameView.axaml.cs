using Avalonia.Controls;
using Avalonia.Markup.Xaml;

namespace GameUpdater.Views;

public class ManageGameView : UserControl
{
    public ManageGameView()
    {
        AvaloniaXamlLoader.Load(this);
    }
}
