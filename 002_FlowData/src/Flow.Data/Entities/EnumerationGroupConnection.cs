/*
 * Mirrors EnumerationConnection for an EnumerationGroup. It is a prioritised link to a Connection
 * and has its own property list.
 */
using System.Collections.Generic;

namespace Flow.Data
{
    public class EnumerationGroupConnection
    {
        public int EnumerationGroupConnectionID { get; set; }
        public int EnumerationGroupID { get; set; }
        public int? ConnectionID { get; set; }
        public int Priority { get; set; }
        public int? TagID { get; set; }

        public virtual Connection Connection { get; set; } = default!;
        public virtual EnumerationGroup EnumerationGroup { get; set; } = default!;
        /// <summary>
        /// Typed as Measure and keyed by the nullable TagID. When TagID is null, no measure is
        /// attached.
        /// </summary>
        public virtual Measure Tag { get; set; } = default!;
        public virtual ICollection<EnumerationGroupConnectionProperty> EnumerationGroupConnectionProperties { get; set; } = new List<EnumerationGroupConnectionProperty>();
    }
}
