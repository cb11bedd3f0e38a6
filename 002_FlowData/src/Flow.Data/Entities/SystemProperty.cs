/*
 * Entity for one instance-wide setting with no owner and no order; its text Value is read back as
 * the type DataType names, such as "45" as the int 45.
 */
namespace Flow.Data;

public class SystemProperty
{
    public int SystemPropertyID { get; set; }

    public PropertyType PropertyTypeID { get; set; }

    public string DataType { get; set; } = null!;

    public string Name { get; set; } = null!;

    public string Label { get; set; } = null!;

    public string Value { get; set; }

    public bool Readonly { get; set; }
}
