/*
 * Holds one named setting of an EventSchemeConsumer. It is shaped like the connection property
 * types, with a TemplateID and a Lock flag.
 */
namespace Flow.Data
{
    public class EventSchemeConsumerProperty
    {
        public int EventSchemeConsumerPropertyID { get; set; }
        public int EventSchemeConsumerID { get; set; }
        public PropertyType PropertyTypeID { get; set; }
        /// <summary>
        /// Declared nullable and also initialized with default!, so it starts null either way.
        /// </summary>
        public string? DataType { get; set; } = default!;
        public string Name { get; set; } = default!;
        public string Label { get; set; } = default!;
        public string? Value { get; set; }
        public bool Readonly { get; set; }
        public int DisplayOrder { get; set; }
        public int? TemplateID { get; set; }
        public bool Lock { get; set; }

        public virtual EventSchemeConsumer EventSchemeConsumer { get; set; } = default!;
    }
}
