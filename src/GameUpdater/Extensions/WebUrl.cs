using System;
using System.Diagnostics;

namespace GameUpdater.Extensions
{
    public static class WebUrl
    {
        /// <summary>
        /// Opens url in the system browser: the shell on Windows, open on macOS, xdg-open elsewhere.
        /// </summary>
        public static void OpenBrowser(string url)
        {
            if (OperatingSystem.IsWindows())
                Process.Start(new ProcessStartInfo(url) { UseShellExecute = true });
            else if (OperatingSystem.IsMacOS())
                Process.Start("open", url);
            else
                Process.Start("xdg-open", url);
        }
    }
}
