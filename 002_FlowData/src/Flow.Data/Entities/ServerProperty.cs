/*
 * Entity for one setting of a Server, joined by ServerID; Value is text, DataType names its type,
 * and it carries a Readonly flag and a DisplayOrder rank.
 */
namespace Flow.Data;

public class ServerProperty
{
    public int ServerPropertyID { get; set; }

    public int ServerID { get; set; }

    public PropertyType PropertyTypeID { get; set; }

    public string DataType { get; set; } = null!;

    public string Name { get; set; } = null!;

    public string Label { get; set; } = null!;

    public string Value { get; set; } = null!;

    public bool Readonly { get; set; }

    public int DisplayOrder { get; set; }

    public virtual Server Server { get; set; } = null!;
}
