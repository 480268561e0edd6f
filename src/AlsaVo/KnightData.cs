namespace AlsaVo
{
    /// <summary>
    /// A knight a user owns: its unique ID and the character it plays.
    /// </summary>
    public class KnightData
    {
        public string UID { get; set; }
        public int CharacterID { get; set; }
    }
}
