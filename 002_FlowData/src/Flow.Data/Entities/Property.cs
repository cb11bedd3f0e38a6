/*
 * Names one property and lists, through four navigation collections, the chart component, chart
 * item, chart and tag transform property records that refer to it; each list starts empty on a new
 * instance.
 */
using System.Collections.Generic;

namespace Flow.Data;

public class Property
{
    public int PropertyID { get; set; }

    public string Name { get; set; } = null!;

    public virtual ICollection<ChartComponentProperty> ChartComponentProperties { get; set; } = new List<ChartComponentProperty>();

    public virtual ICollection<ChartItemProperty> ChartItemProperties { get; set; } = new List<ChartItemProperty>();

    public virtual ICollection<ChartProperty> ChartProperties { get; set; } = new List<ChartProperty>();

    public virtual ICollection<TagTransformProperty> TagTransformProperties { get; set; } = new List<TagTransformProperty>();
}
