/*
 * Records one value of an EventAttribute within an EventPeriod at a DateTime. It refers to an
 * AttributeValue and carries a quality, version, version type, preferred flag, optional UsernameID
 * and modified time.
 */
using System;

namespace Flow.Data
{
    public class EventAttributeValue
    {
        public long EventAttributeValueID { get; set; }
        public long EventPeriodID { get; set; }
        public int EventAttributeID { get; set; }
        public DateTime DateTime { get; set; }
        /// <summary>
        /// This is nullable, so a row can exist without an AttributeValue. The row's own ID and
        /// EventPeriodID are 64-bit.
        /// </summary>
        public long? AttributeValueID { get; set; }
        public int Quality { get; set; }
        public int Version { get; set; }
        public VersionType VersionTypeID { get; set; } = default!;
        public bool Preferred { get; set; }
        public int? UsernameID { get; set; }
        public DateTime ModifiedDateTime { get; set; }

        public virtual AttributeValue AttributeValue { get; set; } = default!;
        public virtual EventAttribute EventAttribute { get; set; } = default!;
        public virtual EventPeriod EventPeriod { get; set; } = default!;
        public virtual Username Username { get; set; } = default!;
    }
}
