/*
 * Tests the UnityUtility helpers: console logging, random picks from arrays and lists, Unix
 * millisecond conversion, dictionary helpers and the Catch task wrappers. Each test calls the
 * extension methods directly and checks the values they return or the state they leave.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using UnityUtility;
using Xunit;

namespace AlsaVo.Tests
{
    public class UnityUtilityTests
    {
        [Fact]
        public void Log_formats_its_arguments_to_the_console()
        {
            // Console.Out is swapped for a StringWriter and restored in finally, so a throwing
            // call cannot leave later tests writing into it.
            TextWriter console = Console.Out;
            var output = new StringWriter();
            Console.SetOut(output);
            try
            {
                Log.Info("info {0}", 1);
                Log.Error("error {0}", "x");
            }
            finally
            {
                Console.SetOut(console);
            }

            Assert.Contains("info 1", output.ToString());
            Assert.Contains("error x", output.ToString());
        }

        [Fact]
        public void GetRandom_handles_empty_and_single_and_keeps_to_the_offset()
        {
            // An empty array returns the element default, 0, and sets the index to -1.
            Assert.Equal(0, new int[0].GetRandom(out int index));
            Assert.Equal(-1, index);
            // With one element, the offset of 5 does not stop it being returned at index 0.
            Assert.Equal(7, new[] { 7 }.GetRandom(out index, 5));
            Assert.Equal(0, index);
            // With an offset of 2 on three elements, only the last one can be picked.
            Assert.Equal(3, new[] { 1, 2, 3 }.GetRandom(2));
            // An empty list returns 0 with index -1, so the sum is -1.
            Assert.Equal(-1, new List<int>().GetRandom(out index) + index);
            Assert.Equal(3, new List<int> { 1, 2, 3 }.GetRandom(out index, 2));
            Assert.Equal(2, index);
        }

        [Fact]
        public void Unix_milliseconds_convert_both_ways()
        {
            DateTime date = DateTime.UnixEpoch.AddSeconds(1.5);
            // 1.5 seconds after the epoch is 1500 milliseconds.
            Assert.Equal(1500, date.ToUnixMilliseconds());
            Assert.Equal(date, 1500L.ToDate());
            // ToDate gives a UTC date, so it compares equal to the UTC epoch-based value.
            Assert.Equal(DateTimeKind.Utc, 1500L.ToDate().Kind);
        }

        [Fact]
        public void Dictionary_items_are_created_set_and_removed_without_throwing()
        {
            var dict = new Dictionary<string, List<int>>();
            // Passing false looks the key up without creating an entry.
            Assert.Null(dict.GetItem("a", false));
            Assert.Empty(dict);
            // By default a missing key gets a new list that is stored in the dictionary.
            List<int> created = dict.GetItem("a");
            Assert.Same(created, dict["a"]);
            dict.SetItem("a", new List<int> { 1 });
            dict.SetItem("b", new List<int>());
            Assert.Equal(new[] { 1 }, dict.GetItem("a"));
            dict.RemoveItem("a");
            // Removing a key that is not there does not throw.
            dict.RemoveItem("c");
            Assert.Equal(new[] { "b" }, dict.Keys);
        }

        [Fact]
        public async Task Catch_returns_the_fault_and_swallows_cancellation()
        {
            // A faulted Task yields its exception rather than throwing it.
            Assert.IsType<InvalidOperationException>(await Task.FromException(new InvalidOperationException()).Catch());
            // A cancelled Task yields null, so cancellation is not reported as an error.
            Assert.Null(await Task.FromCanceled(new System.Threading.CancellationToken(true)).Catch());
            // A Task<T> yields a tuple of the value and the exception, which is null on success.
            Assert.Equal((5, null), await Task.FromResult(5).Catch());
            (int value, Exception error) = await Task.FromException<int>(new IOException()).Catch();
            Assert.IsType<IOException>(error);
        }
    }
}
