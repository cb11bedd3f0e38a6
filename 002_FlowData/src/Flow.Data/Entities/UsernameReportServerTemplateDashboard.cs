/*
 * Link row assigning a report server template dashboard to a username, with both keys and a
 * navigation property for each.
 */
namespace Flow.Data
{
	/// <summary>
	///     Table: UsernameReportServerTemplateDashboard
	/// </summary>
	public class UsernameReportServerTemplateDashboard
	{

		///region Properties

		public int UsernameReportServerTemplateDashboardID { get; set; }
		public int UsernameID { get; set; }
		public int ReportServerTemplateDashboardID { get; set; }

		public virtual ReportServerTemplateDashboard ReportServerTemplateDashboard { get; set; }
		public virtual Username Username { get; set; }
		///endregion
	}
}
