/*
 * Link row assigning a report server template report to a username, with both keys and a
 * navigation property for each.
 */
namespace Flow.Data
{
	/// <summary>
	///     Table: UsernameReportServerTemplateReport
	/// </summary>
	public class UsernameReportServerTemplateReport
	{

		///region Properties

		public int UsernameReportServerTemplateReportID { get; set; }
		public int UsernameID { get; set; }
		public int ReportServerTemplateReportID { get; set; }

		public virtual ReportServerTemplateReport ReportServerTemplateReport { get; set; }
		public virtual Username Username { get; set; }
		///endregion
	}
}
