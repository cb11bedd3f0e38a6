/*
 * Describes one platform type within a package, with name, description, ordering and its
 * platforms; PackageID and the required Package navigation are independent auto-properties.
 */
using System.Collections.Generic;

namespace Flow.Data;

public class PlatformType
{
    public int PlatformTypeID { get; set; }

    public string Name { get; set; } = null!;

    public string? Description { get; set; }

    public int PackageID { get; set; }

    public int DisplayOrder { get; set; }

    public string? Label { get; set; }

    public virtual ICollection<Platform> Platforms { get; set; } = new List<Platform>();

    public virtual Package Package { get; set; } = null!;
}
