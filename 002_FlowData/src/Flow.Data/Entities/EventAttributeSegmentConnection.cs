/*
 * Links an EventAttributeSegment to a Connection by Priority. It can also link to a Measure
 * through TagID, and it holds the connection's own properties.
 */
using System.Collections.Generic;

namespace Flow.Data
{
    public class EventAttributeSegmentConnection
    {
        public int EventAttributeSegmentConnectionID { get; set; }
        public int EventAttributeSegmentID { get; set; }
        public int? ConnectionID { get; set; }
        public int Priority { get; set; }
        public int? TemplateID { get; set; }
        public string? Locks { get; set; }
        /// <summary>
        /// Placed after TemplateID and Locks, unlike in the enumeration connection types, but it
        /// pairs with the Measure navigation Tag in the same way.
        /// </summary>
        public int? TagID { get; set; }

        public virtual Connection Connection { get; set; } = default!;
        public virtual EventAttributeSegment EventAttributeSegment { get; set; } = default!;
        public virtual Measure Tag { get; set; } = default!;
        public virtual ICollection<EventAttributeSegmentConnectionProperty> EventAttributeSegmentConnectionProperties { get; set; } = new List<EventAttributeSegmentConnectionProperty>();
    }
}
