/*
 * Represents one period of an EventScheme, placed by Index. It has a start and an optional end,
 * each with a quality, plus a second start and end pair of DateTime values. Versions of a period
 * are told apart by Version, VersionTypeID and Preferred.
 */
using System;
using System.Collections.Generic;

namespace Flow.Data
{
    public class EventPeriod
    {
        public long EventPeriodID { get; set; }
        public int EventSchemeID { get; set; }
        public BuildType BuildTypeID { get; set; }
        public int Version { get; set; }
        public VersionType VersionTypeID { get; set; }
        public bool Preferred { get; set; }
        /// <summary>
        /// A self-reference to the Successor navigation, using the 64-bit SuccessorID. Null means
        /// no successor is set.
        /// </summary>
        public long? SuccessorID { get; set; }
        public int? UsernameID { get; set; }
        public long Index { get; set; }
        public DateTime PeriodStart { get; set; }
        public int PeriodStartQuality { get; set; }
        /// <summary>
        /// The end fields are nullable, so a period can be stored with only its start.
        /// </summary>
        public DateTime? PeriodEnd { get; set; }
        public int? PeriodEndQuality { get; set; }
        public DateTime PeriodStartDateTime { get; set; }
        public DateTime? PeriodEndDateTime { get; set; }
        public DateTime ModifiedDateTime { get; set; }

        public virtual EventScheme EventScheme { get; set; } = default!;
        public virtual EventPeriod Successor { get; set; } = default!;
        public virtual Username Username { get; set; } = default!;
        public virtual ICollection<EventAttributeEventPeriod> EventAttributeEventPeriods { get; set; } = new List<EventAttributeEventPeriod>();
        public virtual ICollection<EventAttributeValue> EventAttributeValues { get; set; } = new List<EventAttributeValue>();
        public virtual ICollection<EventPeriodComment> EventPeriodComments { get; set; } = new List<EventPeriodComment>();
        /// <summary>
        /// Predecessors and Successors both hold EventPeriodPredecessor rows. In each row,
        /// EventPeriodID and PredecessorID both point at an EventPeriod.
        /// </summary>
        public virtual ICollection<EventPeriodPredecessor>Predecessors { get; set; } = new List<EventPeriodPredecessor>();
        public virtual ICollection<EventPeriodPredecessor> Successors { get; set; } = new List<EventPeriodPredecessor>();
        public virtual ICollection<EventPeriod> InverseSuccessor { get; set; } = new List<EventPeriod>();
        public virtual ICollection<MeasureEventPeriod> MeasureEventPeriods { get; set; } = new List<MeasureEventPeriod>();
        public virtual ICollection<TimeSliceEventPeriod> TimeSliceEventPeriods { get; set; } = new List<TimeSliceEventPeriod>();
    }
}
