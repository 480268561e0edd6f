/*
 * Holds one update link string for each of the win, mac and lnx fields.
 */
namespace AlsaVo
{
    public struct UpdateUrls
    {
        public string win;
        public string mac;
        public string lnx;
    }
}
