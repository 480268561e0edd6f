/*
 * Reply data for a connected player: wallet, knight UID, and the character, battle mode and
 * location IDs.
 */
namespace AlsaVo
{
    public struct PlayerConnectedResponse
    {
        public string Wallet { get; set; }

        public string KnightUID { get; set; }
        
        public ushort CharacterID { get; set; }

        public int BattleModeID { get; set; }

        public int LocationID { get; set; }
    }
}
