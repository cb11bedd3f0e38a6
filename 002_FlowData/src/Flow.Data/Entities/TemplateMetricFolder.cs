/*
 * Describes a named, labelled folder for template metrics that carries the same derivation,
 * release, modified, deleted, version and migration fields as TemplateMetric. TemplateFolderID and
 * ParentID are nullable IDs without navigation properties, so any folder links must be resolved by
 * ID.
 */
using System;

namespace Flow.Data;

public class TemplateMetricFolder
{
    public int TemplateMetricFolderID { get; set; }

    public int? TemplateFolderID { get; set; }

    public string Name { get; set; } = null!;

    public string Label { get; set; } = null!;

    public int DisplayOrder { get; set; }

    public int? ParentID { get; set; }

    public int? TemplateServerID { get; set; }

    public int? DerivationID { get; set; }

    public int? DerivationVersion { get; set; }

    public DateTime? Released { get; set; }

    public DateTime Modified { get; set; }

    public DateTime? Deleted { get; set; }

    public int Version { get; set; }

    public int? MigratedID { get; set; }

    public virtual TemplateServer TemplateServer { get; set; } = null!;
}
