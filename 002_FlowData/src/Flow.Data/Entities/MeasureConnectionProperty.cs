/*
 * Named property attached to one measure connection, holding a string value with its data type
 * name, label, property type, read-only flag and display order.
 */
namespace Flow.Data
{
    public class MeasureConnectionProperty
    {
        public int MeasureConnectionPropertyID { get; set; }
        public int MeasureConnectionID { get; set; }
        public PropertyType PropertyTypeID { get; set; }
        public string? DataType { get; set; }
        public string Name { get; set; } = null!;
        public string? Label { get; set; }
        /// <summary>
        /// Kept as a string whatever DataType names.
        /// </summary>
        public string? Value { get; set; }
        public bool Readonly { get; set; }
        public int DisplayOrder { get; set; }
        public int? TemplateID { get; set; }
        public bool Lock { get; set; }

        public virtual MeasureConnection MeasureConnection { get; set; } = null!;
    }
}
