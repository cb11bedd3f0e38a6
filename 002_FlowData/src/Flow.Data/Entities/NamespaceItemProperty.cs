/*
 * Entity for one setting of a NamespaceItem, linked by NamespaceItemID; it has the same shape as
 * the other property entities, with a text Value, DataType, Readonly and DisplayOrder.
 */
namespace Flow.Data;

public class NamespaceItemProperty
{
    public int NamespaceItemPropertyID { get; set; }

    public int NamespaceItemID { get; set; }

    public PropertyType PropertyTypeID { get; set; }

    public string DataType { get; set; } = null!;

    public string Name { get; set; } = null!;

    public string Label { get; set; } = null!;

    public string Value { get; set; } = null!;

    public bool Readonly { get; set; }

    public int DisplayOrder { get; set; }

    public virtual NamespaceItem NamespaceItem { get; set; } = null!;
}
