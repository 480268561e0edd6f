namespace AlsaVo.Common.Models
{
    /// <summary>
    /// A knight's standing in an event, as the hubs pass it.
    /// </summary>
    public class EventMemberData { }

    /// <summary>
    /// What a battle server reports when a battle completes.
    /// </summary>
    public class BattleStats { }

    /// <summary>
    /// Marks the event messages a user keeps.
    /// </summary>
    public interface IEventMessage { }
}
