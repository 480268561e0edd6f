/*
 * Serializable snapshot of yield amounts held as integer units with a decimal scale, exposing
 * spendable yield and its decimal value, with equality based on the five amounts.
 */
using System;
using System.Linq;

namespace AlsaVo.Common.Models
{
    [Serializable]
    public class Info
    {
        public int Decimals { get; set; } = 6;
        public ulong totalYield { get; set; }
        public ulong lockedYield { get; set; }
        public ulong stakedByKnigth { get; set; }
        public ulong currentYield { get; set; }
        public ulong freezedYield { get; set; }
        public DateTime lastUpdated;
        /// <summary>
        /// Current minus frozen, floored at zero: current 5 and frozen 8 give -3, which is clamped
        /// to 0.
        /// </summary>
        public ulong yield => (ulong)Math.Max(0, (long)currentYield - (long)freezedYield);
        public decimal YieldWithDecimal => ConvertToToDecimal(yield);


        /// <summary>
        /// Divides by 10^Decimals in double before converting: 1500000 with the default scale of 6
        /// gives 1.5.
        /// </summary>
        public decimal ConvertToToDecimal(ulong value)
        {
            return Convert.ToDecimal(value / (Math.Pow(10, Decimals)));
        }

        public override bool Equals(object obj)
        {
            if ((obj as Info) == null)
            {
                return false;
            }
            return Equals((Info)obj);
        }

        /// <summary>
        /// Compares only the five yield amounts; Decimals and lastUpdated are ignored, matching the
        /// fields GetHashCode combines.
        /// </summary>
        public bool Equals(Info other)
        {
            return
                totalYield == other.totalYield &&
                currentYield == other.currentYield &&
                freezedYield == other.freezedYield &&
                lockedYield == other.lockedYield &&
                stakedByKnigth == other.stakedByKnigth;
        }

        public override int GetHashCode()
        {
            return HashCode.Combine(totalYield, currentYield, freezedYield, lockedYield, stakedByKnigth);
        }
    }
}
