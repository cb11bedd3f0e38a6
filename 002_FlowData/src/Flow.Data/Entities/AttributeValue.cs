/*
 * Holds one stored value of an event attribute, a text value plus a color, and the collections of
 * rows that refer to it. Every collection starts as an empty list, so a newly built instance can
 * take new rows without null checks.
 */
using System.Collections.Generic;
using Microsoft.EntityFrameworkCore;
using static Microsoft.EntityFrameworkCore.EF;

namespace Flow.Data
{
    public class AttributeValue
    {
        public long AttributeValueID { get; set; }
        public int EventAttributeID { get; set; }
        public string Value { get; set; }
        public string Color { get; set; }

        /// <summary>
        /// By EF Core naming convention, EventAttributeID is the foreign key that fills this
        /// navigation.
        /// </summary>
        public virtual EventAttribute EventAttribute { get; set; }
        public virtual ICollection<EventAttributeValue> EventAttributeValues { get; set; } = new List<EventAttributeValue>();
        public virtual ICollection<MeasureEventPeriodValueException> MeasureEventPeriodValueExceptions { get; set; } = new List<MeasureEventPeriodValueException>();
        public virtual ICollection<MeasureValueArchive> MeasureValueArchives { get; set; } = new List<MeasureValueArchive>();
        public virtual ICollection<MeasureValue> MeasureValues { get; set; } = new List<MeasureValue>();
    }
}
