/*
 * Groups TemplateMeasure rows under a named, labelled metric that belongs to a TemplateServer and
 * may sit in a folder through the nullable TemplateMetricFolderID, which has no navigation
 * property. The release, modified, deleted, version and migration fields follow the same pattern
 * as on TemplateMeasure.
 */
using System;
using System.Collections.Generic;

namespace Flow.Data;

public class TemplateMetric
{
    public int TemplateMetricID { get; set; }

    public int? TemplateMetricFolderID { get; set; }

    public string Name { get; set; } = null!;

    public string Label { get; set; } = null!;

    public int DisplayOrder { get; set; }

    public int? TemplateServerID { get; set; }

    public int? DerivationID { get; set; }

    public int? DerivationVersion { get; set; }

    public DateTime? Released { get; set; }

    public DateTime Modified { get; set; }

    public DateTime? Deleted { get; set; }

    public int Version { get; set; }

    public int? MigratedID { get; set; }

    /// <summary>
    /// The null! initialiser only silences nullable warnings, so this reference is null until it is
    /// assigned or loaded, even though TemplateServerID above is itself nullable.
    /// </summary>
    public virtual TemplateServer TemplateServer { get; set; } = null!;

    public virtual ICollection<TemplateMeasure> TemplateMeasures { get; set; } = new List<TemplateMeasure>();
}
