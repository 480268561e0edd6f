/*
 * Shortens an ID to its first and last characters: with the defaults, "abcdef0123456789" becomes
 * "abcd...6789", while null or anything shorter than both parts gives an empty string.
 */
namespace AlsaVo.Data
{
    public static class StringExt
    {
        public static string ToShortId(this string id, int beginLength = 4, int endLength = 4)
        {
            if (!string.IsNullOrEmpty(id) && id.Length >= beginLength + endLength)
            {
                return $"{id[..beginLength]}...{id[(id.Length - endLength)..]}";
            }

            return "";
        }
    }
}
