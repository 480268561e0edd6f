/*
 * Enumerates the updater's build kinds: None or OpenGL.
 */
namespace GameUpdater.Services
{
    public enum BuildType
    {
        None,
        OpenGL
    }
}
