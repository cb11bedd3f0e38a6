/*
 * Logs one use of a Dashboard at a DateTime, with an optional Username, in the same shape as
 * ChartUsage.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace Flow.Data
{
    public class DashboardUsage
    {
        [Key]
        public long DashboardUsageID { get; set; }
        public int DashboardID { get; set; }
        [Column(TypeName = "datetime")]
        public DateTime DateTime { get; set; }
        /// <summary>
        /// Nullable, so a usage row can be saved without a user.
        /// </summary>
        public int? UsernameID { get; set; }

        [ForeignKey("DashboardID"), InverseProperty("DashboardUsages")]
        public virtual Dashboard Dashboard { get; set; }

        [ForeignKey("UsernameID"), InverseProperty("DashboardUsages")]
        public virtual Username Username { get; set; }
    }
}
