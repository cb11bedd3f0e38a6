/*
 * Holds one value of an Enumeration: a nullable integer Ordinal, with a text Value, Description,
 * Color and display order.
 */
using System.Collections.Generic;

namespace Flow.Data
{
    public class EnumerationOrdinal
    {
        public int EnumerationOrdinalID { get; set; }
        public int EnumerationID { get; set; }
        /// <summary>
        /// This is a 32-bit int, while EnumerationGroupOrdinal.Ordinal is a 64-bit long. Any number
        /// copied from the group side must fit in an int.
        /// </summary>
        public int? Ordinal { get; set; }
        public string? Value { get; set; }
        public string? Description { get; set; }
        public string? Color { get; set; }
        public int DisplayOrder { get; set; }

        public virtual Enumeration Enumeration { get; set; } = default!;
        public virtual ICollection<ChartItemDetail> ChartItemDetails { get; set; } = new List<ChartItemDetail>();
        public virtual ICollection<EnumerationGroupOrdinalValue> EnumerationGroupOrdinalValues { get; set; } = new List<EnumerationGroupOrdinalValue>();
        public virtual ICollection<EventAttributeManual> EventAttributeManuals { get; set; } = new List<EventAttributeManual>();
        /// <summary>
        /// Measure limit values, manual event attributes, group cells and chart details can all
        /// refer to a single ordinal.
        /// </summary>
        public virtual ICollection<MeasureLimitValue> MeasureLimitValues { get; set; } = new List<MeasureLimitValue>();
    }
}
