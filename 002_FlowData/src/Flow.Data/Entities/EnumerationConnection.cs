/*
 * Links an Enumeration to a data Connection with a Priority and carries its own list of connection
 * properties.
 */
using System.Collections.Generic;

namespace Flow.Data
{
    public class EnumerationConnection
    {
        public int EnumerationConnectionID { get; set; }
        public int EnumerationID { get; set; } = default!;
        public int? ConnectionID { get; set; }
        public int Priority { get; set; }
        public int? TagID { get; set; }

        public virtual Connection Connection { get; set; } = default!;
        public virtual Enumeration Enumeration { get; set; } = default!;
        /// <summary>
        /// TagID pairs with this navigation, whose type is Measure rather than a type named Tag.
        /// TagID and ConnectionID are both nullable.
        /// </summary>
        public virtual Measure Tag { get; set; } = default!;
        public virtual ICollection<EnumerationConnectionProperty> EnumerationConnectionProperties { get; set; } = new List<EnumerationConnectionProperty>();
    }
}
