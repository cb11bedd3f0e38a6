/*
 * Holds one ordinal value with a display order under a model attribute, plus the chart item
 * details that refer to it.
 */
using System.Collections.Generic;

namespace Flow.Data;

public class ModelAttributeOrdinal
{
    public int ModelAttributeOrdinalID { get; set; }

    public int ModelAttributeID { get; set; }

    public string? Value { get; set; }

    public int DisplayOrder { get; set; }

    public virtual ICollection<ChartItemDetail> ChartItemDetails { get; set; } = new List<ChartItemDetail>();

    public virtual ModelAttribute ModelAttribute { get; set; } = null!;
}
