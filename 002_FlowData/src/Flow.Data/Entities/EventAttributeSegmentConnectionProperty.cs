/*
 * Holds one named setting of an EventAttributeSegmentConnection. It has the same shape as the
 * other connection property types, plus a TemplateID and a Lock flag.
 */
namespace Flow.Data
{
    public class EventAttributeSegmentConnectionProperty
    {
        public int EventAttributeSegmentConnectionPropertyID { get; set; }
        public int EventAttributeSegmentConnectionID { get; set; }
        public PropertyType PropertyTypeID { get; set; } = default!;
        public string? DataType { get; set; }
        public string Name { get; set; } = default!;
        public string Label { get; set; } = default!;
        public string? Value { get; set; }
        public bool Readonly { get; set; }
        public int DisplayOrder { get; set; }
        public int? TemplateID { get; set; }
        /// <summary>
        /// This is a single bool, while the parent types keep a string named Locks.
        /// </summary>
        public bool Lock { get; set; }

        public virtual EventAttributeSegmentConnection EventAttributeSegmentConnection { get; set; } = default!;
    }

}
