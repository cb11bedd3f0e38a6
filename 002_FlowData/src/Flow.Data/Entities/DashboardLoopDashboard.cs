/*
 * A link row between a DashboardLoop and a Dashboard. It is an entity of its own because it
 * carries DisplayPeriod and DisplayOrder for that pairing.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace Flow.Data
{
    public class DashboardLoopDashboard
    {
        [Key]
        public int DashboardLoopDashboardID { get; set; }
        /// <summary>
        /// Both keys are required, so a link always names one loop and one dashboard.
        /// </summary>
        public int DashboardLoopID { get; set; }
        public int DashboardID { get; set; }
        public int DisplayPeriod { get; set; }
        public int DisplayOrder { get; set; }

        [ForeignKey("DashboardID"), InverseProperty("DashboardLoopDashboards")]
        public virtual Dashboard Dashboard { get; set; }

        [ForeignKey("DashboardLoopID"), InverseProperty("DashboardLoopDashboards")]
        public virtual DashboardLoop DashboardLoop { get; set; }
    }
}
