/*
 * Describes one named segment of an EventAttribute. A segment has a segment type, a format, an
 * optional Enumeration, an offset and a display order. It also lists its connections and any
 * measure limit values bound to it.
 */
using System.Collections.Generic;

namespace Flow.Data
{
    public class EventAttributeSegment
    {
        public int EventAttributeSegmentID { get; set; }
        public int EventAttributeID { get; set; }
        public string? Name { get; set; }
        public SegmentType SegmentTypeID { get; set; } = default!;
        public string? Format { get; set; }
        public int? EnumerationID { get; set; }
        public OffsetType OffsetTypeID { get; set; } = default!;
        /// <summary>
        /// Read together with OffsetTypeID, the same pairing that
        /// EventAttributeCalculationDependancy uses.
        /// </summary>
        public int Offset { get; set; }
        public int DisplayOrder { get; set; }
        public string? Label { get; set; }
        public int? TemplateID { get; set; }
        public string? Locks { get; set; }

        /// <summary>
        /// Keyed by the nullable EnumerationID, so a segment without an enumeration has nothing to
        /// load here.
        /// </summary>
        public virtual Enumeration Enumeration { get; set; } = default!;
        public virtual EventAttribute EventAttribute { get; set; } = default!;
        public virtual ICollection<EventAttributeSegmentConnection> EventAttributeSegmentConnections { get; set; } = new List<EventAttributeSegmentConnection>();
        public virtual ICollection<MeasureLimitValue> MeasureLimitValues { get; set; } = new List<MeasureLimitValue>();
    }
}
