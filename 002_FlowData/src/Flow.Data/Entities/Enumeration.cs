/*
 * Defines a named enumeration of a given EnumerationTypeID. Its EnumerationOrdinals hold the
 * individual values. The other collections list the chart details, connections, group columns,
 * event attributes and segments that refer to it.
 */
using System.Collections.Generic;

namespace Flow.Data
{
    public class Enumeration
    {
        public int EnumerationID { get; set; }
        public EnumerationType EnumerationTypeID { get; set; } = default!;
        public string? Name { get; set; }
        public string? Description { get; set; }
        public string? Label { get; set; }

        /// <summary>
        /// Each collection starts empty rather than null, so callers can iterate or add to it
        /// without a null check.
        /// </summary>
        public virtual ICollection<ChartItemDetail> ChartItemDetails { get; set; } = new List<ChartItemDetail>();
        public virtual ICollection<EnumerationConnection> EnumerationConnections { get; set; } = new List<EnumerationConnection>();
        public virtual ICollection<EnumerationGroupColumn> EnumerationGroupColumns { get; set; } = new List<EnumerationGroupColumn>();
        public virtual ICollection<EnumerationOrdinal> EnumerationOrdinals { get; set; } = new List<EnumerationOrdinal>();
        public virtual ICollection<EventAttributeSegment> EventAttributeSegments { get; set; } = new List<EventAttributeSegment>();
        public virtual ICollection<EventAttribute> EventAttributes { get; set; } = new List<EventAttribute>();
    }
}
