/*
 * Holds one transaction record as public fields, and BigInteger lets Value exceed any fixed-width
 * integer.
 */
using System;
using System.Numerics;

namespace AlsaVo
{
    public struct TransactionStruct
    {
        public string User;
        public string Hash;
        /// <summary>
        /// Status is a raw Int32 and Type a string, not the TransactionStatus or TransactionType
        /// enums.
        /// </summary>
        public Int32 Status;
        public string Type;
        public BigInteger Value;
        public Int64 StartTime;
        public Int64 CompleteTime;
    }
}
