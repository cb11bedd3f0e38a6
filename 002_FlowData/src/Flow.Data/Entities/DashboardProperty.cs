/*
 * Entity for one setting of a Dashboard, keyed to it by DashboardID, with its value as text, a
 * DataType name, a Readonly flag and a DisplayOrder rank.
 */
namespace Flow.Data;

public class DashboardProperty
{
    public int DashboardPropertyID { get; set; }

    public int DashboardID { get; set; }

    public PropertyType PropertyTypeID { get; set; }

    public string DataType { get; set; } = null!;

    public string Name { get; set; } = null!;

    public string Label { get; set; } = null!;

    public string Value { get; set; } = null!;

    public bool Readonly { get; set; }

    public int DisplayOrder { get; set; }

    public virtual Dashboard Dashboard { get; set; } = null!;
}
