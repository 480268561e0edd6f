/*
 * Runs each registered uninstall provider in list order. The constructor registers only
 * GameFilesUninstallProvider, so PerformUninstall goes through that one provider.
 */
using GameUpdater.Services.UninstallProvider;
using System.Collections.Generic;

namespace GameUpdater.Services
{
    public class Uninstall
    {

        private readonly List<IUninstallProvider> _uninstallProviders;

        public Uninstall()
        {
            _uninstallProviders = new List<IUninstallProvider> { new GameFilesUninstallProvider() };
        }

        public void PerformUninstall()
        {
            _uninstallProviders.ForEach(provider => provider.Uninstall());
        }
    }
}
