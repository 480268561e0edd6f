/*
 * Declares one parameterless, synchronous Uninstall operation.
 */
namespace GameUpdater.Services.UninstallProvider
{
    public interface IUninstallProvider
    {
        void Uninstall();
    }
}
