/*
 * Stores one set of event schemes bound to a time scheme, an interval type and a date-time. Its
 * links to member schemes, measures and time slices are collections that start as empty lists, so
 * they are never null on a new instance.
 */
namespace Flow.Data
{
    using System;
    using System.Collections.Generic;
    
    public partial class EventSchemeSet
    {
        public int EventSchemeSetID { get; set; }
        public int TimeSchemeID { get; set; }
        public IntervalType IntervalTypeID { get; set; }
        public System.DateTime DateTime { get; set; }
        /// <summary>
        /// Nullable, so a set can exist with no backfill date at all.
        /// </summary>
        public Nullable<System.DateTime> Backfill { get; set; }
        public Nullable<int> TemplateID { get; set; }
        public string Locks { get; set; }
    
        public virtual ICollection<EventSchemeSetEventScheme> EventSchemeSetEventSchemes { get; set; } = new List<EventSchemeSetEventScheme>();
        public virtual TimeScheme TimeScheme { get; set; }
        public virtual ICollection<MeasureEventSchemeSet> MeasureEventSchemeSets { get; set; } = new List<MeasureEventSchemeSet>();
        public virtual ICollection<TimeSlice> TimeSlices { get; set; } = new List<TimeSlice>();
    }
}
