/*
 * Defines one model attribute by name, description and label, and exposes navigation collections
 * to records that carry it: chart component details, event scheme, measure, metric folder, metric
 * and template measure attribute values, and its ordinals.
 */
using System.Collections.Generic;

namespace Flow.Data;

public class ModelAttribute
{
    public int ModelAttributeID { get; set; }

    public string? Name { get; set; }

    public string? Description { get; set; }

    public string? Label { get; set; }

    public virtual ICollection<ChartComponentDetail> ChartComponentDetails { get; set; } = new List<ChartComponentDetail>();

    public virtual ICollection<EventSchemeModelAttribute> EventSchemeModelAttributes { get; set; } = new List<EventSchemeModelAttribute>();

    public virtual ICollection<MeasureModelAttribute> MeasureModelAttributes { get; set; } = new List<MeasureModelAttribute>();

    public virtual ICollection<MetricFolderModelAttribute> MetricFolderModelAttributes { get; set; } = new List<MetricFolderModelAttribute>();

    public virtual ICollection<MetricModelAttribute> MetricModelAttributes { get; set; } = new List<MetricModelAttribute>();

    /// <summary>
    /// Each collection starts as an empty list on a new instance, so code can add to it without a
    /// null check.
    /// </summary>
    public virtual ICollection<ModelAttributeOrdinal> ModelAttributeOrdinals { get; set; } = new List<ModelAttributeOrdinal>();

    public virtual ICollection<TemplateMeasureModelAttribute> TemplateMeasureModelAttributes { get; set; } = new List<TemplateMeasureModelAttribute>();
}
