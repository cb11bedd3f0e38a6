/*
 * Attaches a time scheme to an event trigger with an interval type, an interval count and a start
 * interval type.
 */
namespace Flow.Data
{
    using System;
    
    public partial class EventTriggerTimeScheme
    {
        public int EventTriggerTimeSchemeID { get; set; }
        public int EventTriggerID { get; set; }
        public int TimeSchemeID { get; set; }
        public IntervalType IntervalTypeID { get; set; }
        public int IntervalCount { get; set; }
        /// <summary>
        /// Plain int, while IntervalTypeID above is the IntervalType enum, so the two are not
        /// directly comparable.
        /// </summary>
        public int IntervalStartIntervalTypeID { get; set; }
        public Nullable<int> TemplateID { get; set; }
        public string Locks { get; set; }
    
        public virtual EventTrigger EventTrigger { get; set; }
        public virtual TimeScheme TimeScheme { get; set; }
    }
}
