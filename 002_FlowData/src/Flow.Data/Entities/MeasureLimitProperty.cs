/*
 * Named property attached to one measure limit, with the same fields as the connection and
 * consumer property rows: type, data type name, label, string value, read-only flag, order,
 * template and lock.
 */
namespace Flow.Data
{
    public class MeasureLimitProperty
    {
        public int MeasureLimitPropertyID { get; set; }
        public int MeasureLimitID { get; set; }
        public PropertyType PropertyTypeID { get; set; }
        public string? DataType { get; set; }
        public string Name { get; set; } = null!;
        public string? Label { get; set; }
        public string? Value { get; set; }
        public bool Readonly { get; set; }
        public int DisplayOrder { get; set; }
        public int? TemplateID { get; set; }
        public bool Lock { get; set; }

        public virtual MeasureLimit MeasureLimit { get; set; } = null!;
    }
}
