/*
 * Describes one metric folder: an ordered node that can sit under a parent folder, point at a
 * location and a template folder, and own metrics, event schemes, group links and attribute values
 * through navigation collections. ParentID and Parent, LocationID and Location, TemplateID and
 * Template, and TemplateServerID and TemplateServer are separate auto-properties, so nothing here
 * keeps each pair in step.
 */
using System;
using System.Collections.Generic;

namespace Flow.Data;

public class MetricFolder
{
    public int MetricFolderID { get; set; }

    public string? Name { get; set; }

    public int? ParentID { get; set; }

    public int DisplayOrder { get; set; }

    public int? LocationID { get; set; }

    public string? Label { get; set; }

    public int? TemplateVersion { get; set; }

    public int Version { get; set; }

    public virtual ICollection<EventScheme> EventSchemes { get; set; } = new List<EventScheme>();

    /// <summary>
    /// Holds MetricFolder instances of the same type as Parent; a new folder starts with an empty
    /// list, so entries can be added without a null check.
    /// </summary>
    public virtual ICollection<MetricFolder> InverseParent { get; set; } = new List<MetricFolder>();

    public virtual MetricFolder? Parent { get; set; }

    public virtual ICollection<MetricFolderGroup> MetricFolderGroups { get; set; } = new List<MetricFolderGroup>();

    /// <summary>
    /// Typed as MetricFolderType rather than int and has no navigation property beside it.
    /// </summary>
    public MetricFolderType MetricFolderTypeID { get; set; }

    public virtual ICollection<MetricFolderModelAttribute> MetricFolderModelAttributes { get; set; } = new List<MetricFolderModelAttribute>();

    public virtual ICollection<Metric> Metrics { get; set; } = new List<Metric>();

    public virtual Location? Location { get; set; }

    public virtual ICollection<MetricFolder> InverseTemplate { get; set; } = new List<MetricFolder>();

    public virtual MetricFolder? Template { get; set; }

    public int? TemplateID { get; set; }

    public DateTime? Released { get; set; }

    public DateTime Modified { get; set; }

    public int? TemplateServerID { get; set; }

    public int? TemplateServerTemplateID { get; set; }

    public string? Locks { get; set; }

    public string? InstantiatedName { get; set; }

    public virtual TemplateServer? TemplateServer { get; set; }
}
