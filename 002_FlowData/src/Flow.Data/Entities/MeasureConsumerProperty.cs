/*
 * Named property attached to one measure consumer, with the same fields as the connection property
 * row: type, data type name, label, string value, read-only flag, order, template and lock.
 */
namespace Flow.Data
{
    public class MeasureConsumerProperty
    {
        public int MeasureConsumerPropertyID { get; set; }
        public int MeasureConsumerID { get; set; }
        public PropertyType PropertyTypeID { get; set; }
        public string? DataType { get; set; }
        public string Name { get; set; } = null!;
        public string? Label { get; set; }
        public string? Value { get; set; }
        public bool Readonly { get; set; }
        public int DisplayOrder { get; set; }
        public int? TemplateID { get; set; }
        /// <summary>
        /// A single bool here, where several other entities hold a Locks string.
        /// </summary>
        public bool Lock { get; set; }

        public virtual MeasureConsumer MeasureConsumer { get; set; } = null!;
    }
}
