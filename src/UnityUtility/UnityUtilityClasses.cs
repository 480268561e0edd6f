/*
 * General helpers: console logging, random picks from arrays and lists, Unix millisecond
 * conversions both ways, dictionary get-or-create, set and remove, and task wrappers that return
 * exceptions instead of throwing. Three empty attribute classes derive from
 * UnityEngine.PropertyAttribute as markers.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;


namespace UnityUtility {
    public static class Log
    {
        /// <summary>
        /// All three log methods write to standard output the same way; message is a composite
        /// format string whose placeholders are filled from args.
        /// </summary>
        public static void Info(string message, params object[] args)
        {
            Console.WriteLine(message, args);
        }

        public static void Error(string message, params object[] args)
        {
            Console.WriteLine(message, args);
        }

        public static void InfoEditor(string message, params object[] args)
        {
            Console.WriteLine(message, args);
        }
    }

    public class DateFieldAttribute : UnityEngine.PropertyAttribute
    {
    }

    public class ReadOnlyAttribute : UnityEngine.PropertyAttribute
    {
    }

    public class TimeFieldAttribute : UnityEngine.PropertyAttribute
    {
    }

    public static class ArrayExt
    {
        static Random random = new Random();

        /// <summary>
        /// An empty array gives index -1 and default; a single element is returned at index 0
        /// regardless of offset; otherwise the index is drawn from offset up to Length-1, e.g.
        /// length 5 and offset 2 picks 2, 3 or 4.
        /// </summary>
        public static T GetRandom<T>(this T[] array, out int index, int offset = 0)
        {
            int? len = array?.Length;
            if (len == 0)
            {
                index = -1;
                return default;
            }

            if (len == 1)
            {
                index = 0;
                return array[0];
            }

            index = random.Next(offset, array.Length);
            return array[index];
        }

        public static T GetRandom<T>(this T[] array, int offset = 0)
        {
            return GetRandom(array, out _, offset);
        }
    }

    public static class DateTimeExt
    {
        public static long ToUnixMilliseconds(this DateTime date)
        {
            // Milliseconds since the Unix epoch, with fractions truncated by the cast; the epoch
            // plus 1.5 seconds gives 1500.
            return (long)(date - DateTime.UnixEpoch).TotalMilliseconds;
        }
    }

    public static class DictionaryExt
    {
        /// <summary>
        /// Returns the stored value, or when absent adds and returns a new V; with create_new false
        /// an absent key returns default without adding anything.
        /// </summary>
        public static V GetItem<K, V>(this Dictionary<K, V> dict, K key, bool create_new = true) where V : new()
        {
            if (!dict.TryGetValue(key, out V val) && create_new)
            {
                val = new V();
                dict.Add(key, val);
            }

            return val;
        }

        public static void SetItem<K, V>(this Dictionary<K, V> dict, K key, V value)
        {
            if (dict.ContainsKey(key))
            {
                dict[key] = value;
            }
            else
            {
                dict.Add(key, value);
            }
        }

        /// <summary>
        /// Removing a missing key does nothing.
        /// </summary>
        public static void RemoveItem<K, V>(this Dictionary<K, V> dict, K key)
        {
            if (dict.ContainsKey(key))
            {
                dict.Remove(key);
            }
        }
    }

    public static class ListExt
    {
        static Random random = new Random();

        /// <summary>
        /// Same rules as the array version: empty gives -1 and default, a single item gives index
        /// 0, else the index runs from offset up to Count-1.
        /// </summary>
        public static T GetRandom<T>(this List<T> list, out int index, int offset = 0)
        {
            if (list?.Count == 0)
            {
                index = -1;
                return default;
            }

            if (list.Count == 1)
            {
                index = 0;
                return list[0];
            }

            index = random.Next(offset, list.Count);
            return list[index];
        }

        public static T GetRandom<T>(this List<T> list, int offset = 0)
        {
            return GetRandom(list, out _, offset);
        }
    }

    public static class LongExt
    {
        /// <summary>
        /// Inverse of ToUnixMilliseconds; 1500 gives the epoch plus 1.5 seconds, in UTC.
        /// </summary>
        public static DateTime ToDate(this long unixTimeMilliseconds)
        {
            return DateTime.UnixEpoch.AddMilliseconds(unixTimeMilliseconds);
        }
    }

    public static class TaskExt
    {
        /// <summary>
        /// Awaits the task and returns its exception, or null on success; cancellation is swallowed
        /// and also returns null, so callers cannot tell it apart from success.
        /// </summary>
        public static async Task<Exception> Catch(this Task task)
        {
            try
            {
                await task;
            }
            catch (OperationCanceledException) { }
            catch (Exception e)
            {
                return e;
            }

            return null;
        }

        /// <summary>
        /// Returns (result, null) on success, (default, exception) on failure and (default, null)
        /// on cancellation.
        /// </summary>
        public static async Task<(T, Exception)> Catch<T>(this Task<T> task)
        {
            try
            {
                T result = await task;
                return (result, null);
            }
            catch (OperationCanceledException) { }
            catch (Exception e)
            {
                return (default, e);
            }

            return (default, null);
        }
    }
}
