/*
 * Describes one item inside a namespace folder of a connection, with display text, unit, format
 * and image key, a required reference string and a collection of item properties.
 */
using System.Collections.Generic;

namespace Flow.Data;

public class NamespaceItem
{
    public int NamespaceItemID { get; set; }

    public int NamespaceFolderID { get; set; }

    public int ConnectionID { get; set; }

    public string? Name { get; set; }

    public string? Description { get; set; }

    public string? UOM { get; set; }

    public string? Format { get; set; }

    public string? ImageKey { get; set; }

    /// <summary>
    /// Declared non-nullable yet starts as null through null!, so callers must assign it before the
    /// instance is used.
    /// </summary>
    public string Reference { get; set; } = null!;

    public int DisplayOrder { get; set; }

    public string? Label { get; set; }

    public virtual Connection Connection { get; set; } = null!;

    public virtual ICollection<NamespaceItemProperty> NamespaceItemProperties { get; set; } = new List<NamespaceItemProperty>();

    public virtual NamespaceFolder NamespaceFolder { get; set; } = null!;
}
