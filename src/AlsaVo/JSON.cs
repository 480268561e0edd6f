/*
 * Wraps Newtonsoft.Json with its default settings; Write emits compact JSON unless formatting is
 * true, in which case it indents.
 */
using Newtonsoft.Json;

namespace AlsaVo
{
    public static class JSON
    {
        public static T Read<T>(string json)
        {
            return JsonConvert.DeserializeObject<T>(json);
        }

        public static string Write<T>(T obj, bool formatting = false)
        {
            return JsonConvert.SerializeObject(obj, formatting ? Formatting.Indented : Formatting.None);
        }
    }
}
