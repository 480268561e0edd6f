using Avalonia;
using Avalonia.ReactiveUI;

namespace GameUpdater
{
    /// <summary>
    /// LogToTrace sends Avalonia's log output to System.Diagnostics.Trace; UseReactiveUI connects
    /// ReactiveUI to Avalonia.
    /// </summary>
    class Program
    {
        // Initialization code. Don't use any Avalonia, third-party APIs or any
        // SynchronizationContext-reliant code before AppMain is called: things aren't initialized
        // yet and stuff might break.
        public static void Main(string[] args) => BuildAvaloniaApp()
            .StartWithClassicDesktopLifetime(args);

        // Avalonia configuration, don't remove; also used by visual designer.
        public static AppBuilder BuildAvaloniaApp()
            => AppBuilder.Configure<App>()
                .UsePlatformDetect()
                .LogToTrace()
                .UseReactiveUI();
    }
}
