/*
 * Enumerates a player's states: None, InBattle, Respawn, Dead or Leave.
 */
namespace AlsaVo
{
    public enum PlayerStatus
    {
        None,
        InBattle,
        Respawn,
        Dead,
        Leave
    }
}
