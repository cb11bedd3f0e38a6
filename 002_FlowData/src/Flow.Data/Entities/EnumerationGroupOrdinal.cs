/*
 * Represents one row of an EnumerationGroup, numbered by a nullable 64-bit Ordinal. The row's cell
 * values are stored in EnumerationGroupOrdinalValues.
 */
using System.Collections.Generic;

namespace Flow.Data
{
    public class EnumerationGroupOrdinal
    {
        public int EnumerationGroupOrdinalID { get; set; }
        public int EnumerationGroupID { get; set; }
        public long? Ordinal { get; set; }

        public virtual EnumerationGroup EnumerationGroup { get; set; } = default!;
        public virtual ICollection<EnumerationGroupOrdinalValue> EnumerationGroupOrdinalValues { get; set; } = new List<EnumerationGroupOrdinalValue>();
    }
}
