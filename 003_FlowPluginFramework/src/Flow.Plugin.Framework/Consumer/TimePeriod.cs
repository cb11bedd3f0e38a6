/*
 * Describes a time period by ID, start and end, interval type, and a breakdown into nullable
 * calendar and shift components, along with the measure values recorded in it. TimePeriod equality
 * and hashing rest on TimePeriodID alone, while TimePeriodTimeScheme has no equality override and
 * so compares by reference.
 */
using System;

namespace Flow.Plugin.Consumer
{
    public class TimePeriod
    {
        public long TimePeriodID { get; set; }
        public DateTime PeriodStart { get; set; }
        public DateTime PeriodEnd { get; set; }
        public int IntervalTypeID { get; set; }
        public TimePeriodTimeScheme TimePeriodTimeScheme { get; set; }

        public MeasureValue[] MeasureValues { get; set; }

        public override bool Equals(object obj)
        {
            if (obj == null || !(obj is TimePeriod))
            {
                return false;
            }

            // Periods sharing a TimePeriodID are equal even when PeriodStart, PeriodEnd or
            // MeasureValues differ.
            if (ReferenceEquals(obj, this) || (obj as TimePeriod).TimePeriodID == TimePeriodID)
            {
                return true;
            }

            return base.Equals(obj);
        }

        public override int GetHashCode()
        {
            // Hashing only TimePeriodID keeps GetHashCode consistent with Equals.
            return 391 + TimePeriodID.GetHashCode();
        }
    }

    public class TimePeriodTimeScheme
    {
        public Nullable<int> TimeSchemeInterval { get; set; }
        public Nullable<int> TimeSchemeHour { get; set; }
        public string TimeSchemeShift { get; set; }
        public Nullable<int> TimeSchemeDayOfWeek { get; set; }
        public Nullable<int> TimeSchemeDayOfMonth { get; set; }
        public Nullable<int> TimeSchemeDayOfYear { get; set; }
        public Nullable<int> TimeSchemeWeek { get; set; }
        public Nullable<int> TimeSchemeMonth { get; set; }
        public Nullable<int> TimeSchemeQuarter { get; set; }
        public Nullable<int> TimeSchemeYear { get; set; }

    }
}
