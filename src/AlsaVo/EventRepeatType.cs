/*
 * Enumerates how often an event repeats, from None through Yearly.
 */
namespace AlsaVo
{
    public enum EventRepeatType
    {
        None,
        Daily,
        Weekly,
        Monthly,
        Quarterly,
        Yearly,
    }
}
