/*
 * Describes a named, labelled server type tied to one Package and ordered by DisplayOrder; Servers
 * lists the Server rows of this type and starts as an empty list, so a new instance can take
 * entries without a null check.
 */
using System.Collections.Generic;

namespace Flow.Data;

public class ServerType
{
    public int ServerTypeID { get; set; }

    public string Name { get; set; } = null!;

    public string? Description { get; set; }

    public int PackageID { get; set; }

    public int DisplayOrder { get; set; }

    public string Label { get; set; } = null!;

    public virtual Package Package { get; set; } = null!;

    public virtual ICollection<Server> Servers { get; set; } = new List<Server>();
}
