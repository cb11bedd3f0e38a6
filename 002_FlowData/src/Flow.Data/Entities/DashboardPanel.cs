/*
 * Places one panel on a Dashboard with a title, position, size, refresh period and text Value,
 * optionally linked to a Chart and a Form. Settings for the panel itself live in
 * DashboardPanelProperties.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace Flow.Data
{
    public class DashboardPanel
    {
        [Key]
        public int DashboardPanelID { get; set; }
        public int DashboardID { get; set; }
        [Column(TypeName = "nvarchar(128)")]
        public string Title { get; set; }
        /// <summary>
        /// Left, Top, Width and Height are plain ints with no range check here, so this class
        /// accepts zero or negative values.
        /// </summary>
        public int Left { get; set; }
        public int Top { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
        public int DashboardPanelTypeID { get; set; }
        public int? ReportServerTemplateReportID { get; set; }
        public int RefreshPeriod { get; set; }
        [Column(TypeName = "nvarchar(max)")]
        public string Value { get; set; }
        /// <summary>
        /// ChartID and FormID are nullable independently, so a panel can reference a chart, a form,
        /// both or neither.
        /// </summary>
        public int? ChartID { get; set; }
        public int? FormID { get; set; }

        [ForeignKey("ChartID"), InverseProperty("DashboardPanels")]
        public virtual Chart Chart { get; set; }

        [ForeignKey("DashboardID"), InverseProperty("DashboardPanels")]
        public virtual Dashboard Dashboard { get; set; }

        [ForeignKey("FormID"), InverseProperty("DashboardPanels")]
        public virtual Form Form { get; set; }

        [InverseProperty("DashboardPanel")]
        public virtual ICollection<DashboardPanelProperty> DashboardPanelProperties { get; set; }
            = new List<DashboardPanelProperty>();
    }
}
