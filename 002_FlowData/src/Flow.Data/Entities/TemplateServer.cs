/*
 * Names a template server by Host and Instance, with an optional DateTime and MigrationStatus, and
 * acts as the parent of the rows that reference it. Its ten collections cover connections,
 * consumers, event schemes, functions, measures, metric folders, metrics, template metric folders,
 * template metrics and server properties.
 */
using System;
using System.Collections.Generic;

namespace Flow.Data;

public class TemplateServer
{
    public int TemplateServerID { get; set; }

    public string Name { get; set; } = null!;

    public string Host { get; set; } = null!;

    public string Instance { get; set; } = null!;

    public DateTime? DateTime { get; set; }

    public int? MigrationStatus { get; set; }

    /// <summary>
    /// Every collection is initialised to an empty list, so children can be added to a new
    /// TemplateServer directly without checking for null.
    /// </summary>
    public virtual ICollection<Connection> Connections { get; set; } = new List<Connection>();

    public virtual ICollection<Consumer> Consumers { get; set; } = new List<Consumer>();

    public virtual ICollection<EventScheme> EventSchemes { get; set; } = new List<EventScheme>();

    public virtual ICollection<Function> Functions { get; set; } = new List<Function>();

    public virtual ICollection<Measure> Measures { get; set; } = new List<Measure>();

    public virtual ICollection<MetricFolder> MetricFolders { get; set; } = new List<MetricFolder>();

    public virtual ICollection<Metric> Metrics { get; set; } = new List<Metric>();

    public virtual ICollection<TemplateMetricFolder> TemplateMetricFolders { get; set; } = new List<TemplateMetricFolder>();

    public virtual ICollection<TemplateMetric> TemplateMetrics { get; set; } = new List<TemplateMetric>();

    public virtual ICollection<TemplateServerProperty> TemplateServerProperties { get; set; } = new List<TemplateServerProperty>();
}
