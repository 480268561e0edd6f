/*
 * Enumerates the stages of progress: None, Pathes, Download and Unpacking.
 */
namespace GameUpdater.Services.Download
{
    public enum ProgressType
    {
        None,
        Pathes,
        Download,
        Unpacking
    }
}
