/*
 * Entity for one setting of a TemplateMeasureLimit, linked by TemplateMeasureLimitID; the value is
 * held as text with a DataType name, a PropertyType class, a Readonly flag and a DisplayOrder
 * rank.
 */
namespace Flow.Data;

public class TemplateMeasureLimitProperty
{
    public int TemplateMeasureLimitPropertyID { get; set; }

    public int TemplateMeasureLimitID { get; set; }

    public PropertyType PropertyTypeID { get; set; }

    public string DataType { get; set; } = null!;

    public string Name { get; set; } = null!;

    public string Label { get; set; } = null!;

    public string Value { get; set; } = null!;

    public bool Readonly { get; set; }

    public int DisplayOrder { get; set; }

    public virtual TemplateMeasureLimit TemplateMeasureLimit { get; set; } = null!;
}
