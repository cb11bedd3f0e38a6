/*
 * Ties a refresh trigger to an EventAttribute and one of its segment connections. It names a
 * TimeScheme and an IntervalTypeID, and keeps a DateTime and its own property list.
 */
using System;
using System.Collections.Generic;

namespace Flow.Data
{
    public class EventAttributeSegmentRefreshTrigger
    {
        public EventAttributeSegmentRefreshTrigger()
        {
            // Creating the HashSet in the constructor makes the property non-null without an
            // initializer, and adding the same object twice keeps one copy.
            EventAttributeSegmentRefreshTriggerProperties = new HashSet<EventAttributeSegmentRefreshTriggerProperty>();
        }

        public int EventAttributeSegmentRefreshTriggerID { get; set; }
        public int EventAttributeID { get; set; }
        public int EventAttributeSegmentConnectionID { get; set; }
        public int TimeSchemeID { get; set; } = default!;
        public IntervalType IntervalTypeID { get; set; } = default!;
        public DateTime DateTime { get; set; }
        public int DisplayOrder { get; set; }
        public int? TemplateID { get; set; }
        public string? Locks { get; set; }

        /// <summary>
        /// These navigations are not virtual, unlike most navigations in the neighbouring entities.
        /// </summary>
        public EventAttribute EventAttribute { get; set; } = default!;
        public EventAttributeSegmentConnection EventAttributeSegmentConnection { get; set; } = default!;
        public TimeScheme TimeScheme { get; set; } = default!;
        public ICollection<EventAttributeSegmentRefreshTriggerProperty> EventAttributeSegmentRefreshTriggerProperties { get; set; }
    }
}
