/*
 * Holds one named setting of an EnumerationGroupConnection, with the same shape as
 * EnumerationConnectionProperty: property type, data type, label, value, read-only flag and
 * display order.
 */
namespace Flow.Data
{
    public class EnumerationGroupConnectionProperty
    {
        public int EnumerationGroupConnectionPropertyID { get; set; }
        public int EnumerationGroupConnectionID { get; set; }
        public PropertyType PropertyTypeID { get; set; } = default!;
        public string? DataType { get; set; }
        /// <summary>
        /// Null at runtime until assigned, even though the declared type is non-nullable.
        /// </summary>
        public string Name { get; set; } = default!;
        public string Label { get; set; } = default!;
        public string? Value { get; set; }
        public bool Readonly { get; set; }
        public int DisplayOrder { get; set; }

        public virtual EnumerationGroupConnection EnumerationGroupConnection { get; set; } = default!;
    }
}
