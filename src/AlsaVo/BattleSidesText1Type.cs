/*
 * Enumerates the first text line's choices for a battle side: None, KnightID or TeamName.
 */
namespace AlsaVo
{
    public enum BattleSidesText1Type
    {
        None,
        KnightID,
        TeamName
    }
}
