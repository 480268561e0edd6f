/*
 * Code-behind for a user control whose constructor only loads its XAML markup.
 */
using Avalonia.Controls;
using Avalonia.Markup.Xaml;

namespace GameUpdater.Views;

public class CheckFilesView : UserControl
{
    public CheckFilesView()
    {
        InitializeComponent();
    }

    private void InitializeComponent()
    {
        AvaloniaXamlLoader.Load(this);
    }
}
