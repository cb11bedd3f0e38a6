/*
 * Describes one folder of namespace folders under a connection. ParentID and Parent are optional,
 * and InverseParent holds NamespaceFolder instances of the same type.
 */
using System.Collections.Generic;

namespace Flow.Data;

public class NamespaceFolder
{
    public int NamespaceFolderID { get; set; }

    public int ConnectionID { get; set; }

    /// <summary>
    /// Declared non-nullable but initialised with null!, so a new instance holds null until it is
    /// set.
    /// </summary>
    public string Name { get; set; } = null!;

    public int? ParentID { get; set; }

    public int DisplayOrder { get; set; }

    public string? Label { get; set; }

    public virtual Connection Connection { get; set; } = null!;

    public virtual ICollection<NamespaceFolder> InverseParent { get; set; } = new List<NamespaceFolder>();

    public virtual ICollection<NamespaceItem> NamespaceItems { get; set; } = new List<NamespaceItem>();

    public virtual NamespaceFolder? Parent { get; set; }
}
