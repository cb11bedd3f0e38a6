/*
 * Groups enumerations into a named set. EnumerationGroupColumns lay out its columns,
 * EnumerationGroupOrdinals hold its rows, and EnumerationGroupConnections tie it to data
 * connections.
 */
using System.Collections.Generic;

namespace Flow.Data
{
    public class EnumerationGroup
    {
        public int EnumerationGroupID { get; set; }
        /// <summary>
        /// This is a plain int, while Enumeration.EnumerationTypeID uses the EnumerationType enum.
        /// </summary>
        public int EnumerationGroupTypeID { get; set; }
        public string? Name { get; set; }
        public string? Description { get; set; }
        public string? Label { get; set; }

        public virtual ICollection<ChartItemDetail> ChartItemDetails { get; set; } = new List<ChartItemDetail>();
        public virtual ICollection<EnumerationGroupColumn> EnumerationGroupColumns { get; set; } = new List<EnumerationGroupColumn>();
        public virtual ICollection<EnumerationGroupConnection> EnumerationGroupConnections { get; set; } = new List<EnumerationGroupConnection>();
        public virtual ICollection<EnumerationGroupOrdinal> EnumerationGroupOrdinals { get; set; } = new List<EnumerationGroupOrdinal>();
        /// <summary>
        /// Manual event attributes can refer to this group directly, and they can also name a
        /// column and an ordinal.
        /// </summary>
        public virtual ICollection<EventAttributeManual> EventAttributeManuals { get; set; } = new List<EventAttributeManual>();
    }
}
