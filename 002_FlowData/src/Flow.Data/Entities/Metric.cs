/*
 * Describes one metric with optional folder, engine, template and template-server links, an
 * optional position given as longitude and latitude, and navigation collections to chart, log,
 * measure and attribute records. The folder, engine, template and template-server IDs each sit
 * beside an optional navigation property. Both are plain auto-properties, so code that sets one
 * must set the other itself.
 */
using System;
using System.Collections.Generic;

namespace Flow.Data;

public class Metric
{
    public int MetricID { get; set; }

    public int? MetricFolderID { get; set; }

    public int? EngineID { get; set; }

    public string? Name { get; set; }

    public double? Longitude { get; set; }

    public double? Latitude { get; set; }

    public int DisplayOrder { get; set; }

    public string? Label { get; set; }

    public int? TemplateVersion { get; set; }

    public int Version { get; set; }

    public virtual ICollection<ChartComponentDetail> ChartComponentDetails { get; set; } = new List<ChartComponentDetail>();

    public virtual ICollection<ChartItemDetail> ChartItemDetails { get; set; } = new List<ChartItemDetail>();

    public virtual Engine? Engine { get; set; }

    /// <summary>
    /// Holds Metric instances of the same type as Template; a new Metric starts with it empty.
    /// </summary>
    public virtual ICollection<Metric> InverseTemplate { get; set; } = new List<Metric>();

    public virtual ICollection<LogMetric> LogMetrics { get; set; } = new List<LogMetric>();

    public virtual ICollection<Measure> Measures { get; set; } = new List<Measure>();

    public virtual ICollection<MetricModelAttribute> MetricModelAttributes { get; set; } = new List<MetricModelAttribute>();

    public virtual MetricFolder? MetricFolder { get; set; }

    /// <summary>
    /// Typed as MetricType instead of int and, unlike the folder, engine and template IDs, has no
    /// navigation property beside it.
    /// </summary>
    public MetricType MetricTypeID { get; set; }

    public virtual Metric? Template { get; set; }

    public int? TemplateID { get; set; }

    public DateTime? Released { get; set; }

    public DateTime Modified { get; set; }

    public int? TemplateServerID { get; set; }

    public int? TemplateServerTemplateID { get; set; }

    public string? Locks { get; set; }

    public string? InstantiatedName { get; set; }

    public virtual TemplateServer? TemplateServer { get; set; }
}
