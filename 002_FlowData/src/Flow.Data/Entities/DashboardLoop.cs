/*
 * A named group of dashboards, optionally filed in a ReportFolder. Its members are
 * DashboardLoopDashboard rows, each adding one dashboard with its own display period and order.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace Flow.Data
{
    public class DashboardLoop
    {
        [Key]
        public int DashboardLoopID { get; set; }
        [Column(TypeName = "nvarchar(128)")]
        public string Name { get; set; }
        public int? ReportFolderID { get; set; }
        [Column(TypeName = "nvarchar(128)")]
        public string Label { get; set; }

        [ForeignKey("ReportFolderID"), InverseProperty("DashboardLoops")]
        public virtual ReportFolder ReportFolder { get; set; }

        /// <summary>
        /// Starts empty, so a new loop has no dashboards until link rows are added.
        /// </summary>
        [InverseProperty("DashboardLoop")]
        public virtual ICollection<DashboardLoopDashboard> DashboardLoopDashboards { get; set; }
            = new List<DashboardLoopDashboard>();
    }
}
