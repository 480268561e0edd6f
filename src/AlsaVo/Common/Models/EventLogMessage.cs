/*
 * Serializable wrapper pairing an event of type T with its transaction hash.
 */
using System;

namespace AlsaVo.Common.Models
{
    [Serializable]
    public class EventLogMessage<T>: IEventMessage
    {
        public T Event { get; set; }
        public string TransactionHash { get; set; } = "";
    }
}
