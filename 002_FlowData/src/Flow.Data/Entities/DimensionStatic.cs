/*
 * Entity for a named static dimension and its ordinals; the collection starts as an empty list, so
 * a new dimension can take ordinals at once.
 */
using System.Collections.Generic;

namespace Flow.Data;

public class DimensionStatic
{
    public int DimensionStaticID { get; set; }

    public string Name { get; set; } = null!;

    public virtual ICollection<DimensionStaticOrdinal> DimensionStaticOrdinals { get; set; } = new List<DimensionStaticOrdinal>();
}
