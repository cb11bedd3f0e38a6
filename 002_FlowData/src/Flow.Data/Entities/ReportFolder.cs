/*
 * Describes one report folder: ParentID and Parent point at an optional parent, InverseParent
 * holds ReportFolder instances of the same type, and further collections hold its charts,
 * dashboards, dashboard loops and group links.
 */
using System.Collections.Generic;

namespace Flow.Data;

public class ReportFolder
{
    public int ReportFolderID { get; set; }

    /// <summary>
    /// Starts as null through null!, though declared non-nullable.
    /// </summary>
    public string Name { get; set; } = null!;

    public int? ParentID { get; set; }

    public int DisplayOrder { get; set; }

    public string? Label { get; set; }

    public virtual ICollection<Chart> Charts { get; set; } = new List<Chart>();

    public virtual ICollection<DashboardLoop> DashboardLoops { get; set; } = new List<DashboardLoop>();

    public virtual ICollection<Dashboard> Dashboards { get; set; } = new List<Dashboard>();

    public virtual ICollection<ReportFolder> InverseParent { get; set; } = new List<ReportFolder>();

    public virtual ICollection<ReportFolderGroup> ReportFolderGroups { get; set; } = new List<ReportFolderGroup>();

    public virtual ReportFolder? Parent { get; set; }
}
