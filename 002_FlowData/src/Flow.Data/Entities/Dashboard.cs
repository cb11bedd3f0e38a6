/*
 * Maps a dashboard that has a name and title and is optionally filed in a ReportFolder. It is the
 * hub for charts, panels, properties, loop memberships, usage rows, log rows, message segments,
 * user links and chart component details that reference it. Every collection is assigned an empty
 * list at construction, so code can add to a new dashboard before anything is loaded. Related rows
 * point back through the Dashboard navigation that each one names in InverseProperty.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using System.ComponentModel;

namespace Flow.Data
{
    public class Dashboard
    {
        [Key]
        public int DashboardID { get; set; }
        [Column(TypeName = "nvarchar(128)")]
        public string Name { get; set; }
        [Column(TypeName = "nvarchar(256)")]
        public string Title { get; set; }
        [Column(TypeName = "nvarchar(max)")]
        public string Description { get; set; }
        /// <summary>
        /// Nullable, so a dashboard need not sit in any report folder.
        /// </summary>
        public int? ReportFolderID { get; set; }
        public int DisplayOrder { get; set; }
        [Column(TypeName = "nvarchar(128)")]
        public string Label { get; set; }

        [ForeignKey("ReportFolderID"), InverseProperty("Dashboards")]
        public virtual ReportFolder ReportFolder { get; set; }

        /// <summary>
        /// Filled from ChartComponentDetail.DashboardID, which is optional, so only details that
        /// set it appear here.
        /// </summary>
        [InverseProperty("Dashboard")]
        public virtual ICollection<ChartComponentDetail> ChartComponentDetails { get; set; }
            = new List<ChartComponentDetail>();

        [InverseProperty("Dashboard")]
        public virtual ICollection<Chart> Charts { get; set; }
            = new List<Chart>();

        /// <summary>
        /// A dashboard can take part in several loops, and each membership is a separate
        /// DashboardLoopDashboard row.
        /// </summary>
        [InverseProperty("Dashboard")]
        public virtual ICollection<DashboardLoopDashboard> DashboardLoopDashboards { get; set; }
            = new List<DashboardLoopDashboard>();

        [InverseProperty("Dashboard")]
        public virtual ICollection<DashboardPanel> DashboardPanels { get; set; }
            = new List<DashboardPanel>();

        [InverseProperty("Dashboard")]
        public virtual ICollection<DashboardProperty> DashboardProperties { get; set; }
            = new List<DashboardProperty>();

        [InverseProperty("Dashboard")]
        public virtual ICollection<DashboardUsage> DashboardUsages { get; set; }
            = new List<DashboardUsage>();

        [InverseProperty("Dashboard")]
        public virtual ICollection<LogDashboard> LogDashboards { get; set; }
            = new List<LogDashboard>();

        [InverseProperty("Dashboard")]
        public virtual ICollection<MessageSegment> MessageSegments { get; set; }
            = new List<MessageSegment>();

        [InverseProperty("Dashboard")]
        public virtual ICollection<UsernameDashboard> UsernameDashboards { get; set; }
            = new List<UsernameDashboard>();
    }
}
