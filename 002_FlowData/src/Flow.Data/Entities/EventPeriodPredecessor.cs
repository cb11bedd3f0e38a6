/*
 * Links two EventPeriod rows, EventPeriodID and PredecessorID, using two 64-bit keys to the same
 * entity type.
 */
namespace Flow.Data
{
    public class EventPeriodPredecessor
    {
        public long EventPeriodPredecessorID { get; set; }
        public long EventPeriodID { get; set; }
        public long PredecessorID { get; set; }

        public virtual EventPeriod EventPeriod { get; set; } = default!;
        public virtual EventPeriod Predecessor { get; set; } = default!;
    }
}
