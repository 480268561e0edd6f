/*
 * Avalonia application class: initialization logs four configured paths, loads the XAML, then
 * loads the game config. After framework start it creates the main window with its view model on
 * the desktop lifetime and keeps the window topmost only while it has focus.
 */
using Avalonia;
using Avalonia.Controls.ApplicationLifetimes;
using Avalonia.Markup.Xaml;
using Avalonia.Interactivity;
using Avalonia.Input;
using UnityUtility;
using AlsaVo;
using GameUpdater.ViewModels;
using GameUpdater.Services;
using GameUpdater.Views;

namespace GameUpdater
{
    public class App : Application
    {

        private readonly IConfigLoader _configLoader = ConfigLoaderHolder.Instance;


        public override void Initialize()
        {
            Log.Info($"GameDirectory:{_configLoader.Read("GameDirectory")}");
            Log.Info($"TmpDirectory:{_configLoader.Read("TmpDirectory")}");
            Log.Info($"LocalManifest:{_configLoader.Read("LocalManifest")}");
            Log.Info($"GameExe:{_configLoader.Read("GameExe")}");

            AvaloniaXamlLoader.Load(this);

            // A failed load only logs GameConfig.LoadError; startup continues either way.
            if (!GameConfig.LoadInstance())
            {
                Log.Error(GameConfig.LoadError);
            }
        }

        public override void OnFrameworkInitializationCompleted()
        {
            if (ApplicationLifetime is IClassicDesktopStyleApplicationLifetime desktop)
            {
                desktop.MainWindow = new MainWindow
                {
                    DataContext = new MainWindowViewModel()
                };

                // These two handlers pair up so the window floats above others while focused and
                // drops back once focus leaves it.
                desktop.MainWindow.GotFocus += MainWindow_GotFocus;
                desktop.MainWindow.LostFocus += MainWindow_LostFocus;
            }
            base.OnFrameworkInitializationCompleted();
        }

        private void MainWindow_LostFocus(object sender, RoutedEventArgs e)
        {
            (sender as MainWindow).Topmost = false;
        }

        private void MainWindow_GotFocus(object sender, GotFocusEventArgs e)
        {
            (sender as MainWindow).Topmost = true;
        }
    }
}
