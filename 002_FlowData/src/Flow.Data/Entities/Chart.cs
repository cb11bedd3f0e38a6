/*
 * Maps a chart row for Entity Framework Core. The row holds the chart's type, optional placement
 * in a report folder or on a dashboard, version and release and change times, and collections of
 * the rows that reference it. A chart can name another chart as its template. InverseTemplate is
 * the other side of that same link, so both navigations describe one relationship.
 */
using System;
using System.Collections.Generic;
using Microsoft.EntityFrameworkCore;
using static Microsoft.EntityFrameworkCore.EF;

namespace Flow.Data
{
    public class Chart
    {
        public int ChartID { get; set; }
        public int ChartTypeID { get; set; }
        /// <summary>
        /// Nullable, so a chart need not sit in a report folder or on a dashboard, and the matching
        /// navigation is then null.
        /// </summary>
        public int? ReportFolderID { get; set; }
        public int? DashboardID { get; set; }
        public string Name { get; set; }
        public int? TemplateID { get; set; }
        public int? TemplateVersion { get; set; }
		public int Version { get; set; }
		public DateTime? Released { get; set; }
		public DateTime Modified { get; set; }
        public int? TemplateServerID { get; set; }
        public int? TemplateServerTemplateID { get; set; }

        public virtual ChartType ChartType { get; set; }
        public virtual Dashboard Dashboard { get; set; }
        public virtual ReportFolder ReportFolder { get; set; }
        /// <summary>
        /// Points at another chart in the same table through TemplateID. A null TemplateID means
        /// the chart has no template, so this stays null.
        /// </summary>
        public virtual Chart Template { get; set; }
		public virtual ICollection<ChartComponentDetail> ChartComponentDetails { get; set; } = new List<ChartComponentDetail>();
		public virtual ICollection<ChartComponent> ChartComponents { get; set; } = new List<ChartComponent>();
		public virtual ICollection<ChartProperty> ChartProperties { get; set; } = new List<ChartProperty>();
		public virtual ICollection<ChartUsage> ChartUsages { get; set; } = new List<ChartUsage>();
        public virtual ICollection<DashboardPanel> DashboardPanels { get; set; } = new List<DashboardPanel>();
        public virtual ICollection<Chart> InverseTemplate { get; set; } = new List<Chart>();
        public virtual ICollection<LogChart> LogCharts { get; set; } = new List<LogChart>();
        public virtual ICollection<MessageSegment> MessageSegments { get; set; } = new List<MessageSegment>();
        public virtual ICollection<UsernameChart> UsernameCharts { get; set; } = new List<UsernameChart>();
	}
}
