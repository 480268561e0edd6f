/*
 * Enumerates the icon choices for a battle side: None, Knight or Kills.
 */
namespace AlsaVo
{
    public enum BattleSidesIconType
    {
        None,
        Knight,
        Kills
    }
}
