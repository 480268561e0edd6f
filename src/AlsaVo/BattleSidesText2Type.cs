/*
 * Enumerates the second text line's choices for a battle side: None or TeamSize.
 */
namespace AlsaVo
{
    public enum BattleSidesText2Type
    {
        None,
        TeamSize
    }
}
