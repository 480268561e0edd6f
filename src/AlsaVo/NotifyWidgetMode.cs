/*
 * Enumerates the scope of a notify widget: None, Screen or Global.
 */
namespace AlsaVo
{
    public enum NotifyWidgetMode
    {
        None,
        Screen,
        Global
    }
}
