/*
 * Entity for one setting of an Engine: a text Value plus the DataType name it is read as, a
 * PropertyType class, a Readonly flag and a DisplayOrder rank.
 */
namespace Flow.Data;

public class EngineProperty
{
    public int EnginePropertyID { get; set; }

    public int EngineID { get; set; }

    public PropertyType PropertyTypeID { get; set; }

    public string DataType { get; set; } = null!;

    public string Name { get; set; } = null!;

    public string Label { get; set; } = null!;

    public string Value { get; set; } = null!;

    public bool Readonly { get; set; }

    public int DisplayOrder { get; set; }

    public virtual Engine Engine { get; set; } = null!;
}
