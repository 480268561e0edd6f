/*
 * Enumerates the kinds of session change: None, Start or End.
 */
namespace AlsaVo
{
    public enum SessionChangeType
    {
        None,
        Start,
        End
    }
}
