/*
 * Configures a manual entry for an EventAttribute. It holds a default type and an optional text
 * Value, plus optional links to an enumeration ordinal, an enumeration group and column, and a
 * filter attribute.
 */
namespace Flow.Data
{
    public class EventAttributeManual
    {
        public int EventAttributeManualID { get; set; }
        public int EventAttributeID { get; set; }
        public int? EnumerationOrdinalID { get; set; }
        public int? EnumerationGroupID { get; set; }
        public int? EnumerationGroupColumnID { get; set; }
        public int? FilterAttributeID { get; set; }
        public EventAttributeDefaultType EventAttributeDefaultTypeID { get; set; } = default!;
        public string? Value { get; set; }
        public int? TemplateID { get; set; }
        public string? Locks { get; set; }

        public virtual EnumerationGroup EnumerationGroup { get; set; } = default!;
        public virtual EnumerationGroupColumn EnumerationGroupColumn { get; set; } = default!;
        public virtual EnumerationOrdinal EnumerationOrdinal { get; set; } = default!;
        public virtual EventAttribute EventAttribute { get; set; } = default!;
        /// <summary>
        /// This is a second EventAttribute reference, keyed by FilterAttributeID and separate from
        /// the owning attribute. These navigations are declared non-nullable, but their IDs allow
        /// null, so expect null values.
        /// </summary>
        public virtual EventAttribute FilterAttribute { get; set; } = default!;
    }
}
