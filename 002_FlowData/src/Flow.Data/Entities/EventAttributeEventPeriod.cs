/*
 * Joins an EventAttribute to an EventPeriod and carries two flags for that pair: Pending and
 * QueuePending.
 */
namespace Flow.Data
{
    public class EventAttributeEventPeriod
    {
        public long EventAttributeEventPeriodID { get; set; }
        public int EventAttributeID { get; set; }
        /// <summary>
        /// This is a long, to match the 64-bit EventPeriod key.
        /// </summary>
        public long EventPeriodID { get; set; }
        public bool Pending { get; set; }
        public bool QueuePending { get; set; }

        public virtual EventAttribute EventAttribute { get; set; } = default!;
        public virtual EventPeriod EventPeriod { get; set; } = default!;
    }
}
