/*
 * Code-behind for an Avalonia user control whose layout comes entirely from its paired XAML
 * markup.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Interactivity;
using Avalonia.Markup.Xaml;

namespace GameUpdater.Views
{
    public partial class DownloaderView : UserControl
    {
        public DownloaderView()
        {
            // Without this load, the control would have no content from its markup.
            this.InitializeComponent();
        }

        private void InitializeComponent()
        {
            AvaloniaXamlLoader.Load(this);
        }
    }
}
