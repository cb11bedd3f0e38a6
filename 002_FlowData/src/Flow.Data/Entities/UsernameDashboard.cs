/*
 * Link row assigning a dashboard to a username, with both keys and a navigation property for each.
 */
namespace Flow.Data
{
	/// <summary>
	///     Table: UsernameDashboard
	/// </summary>
	public class UsernameDashboard
	{

		///region Properties

		public int UsernameDashboardID { get; set; }
		public int UsernameID { get; set; }
		public int DashboardID { get; set; }

		public virtual Dashboard Dashboard { get; set; }
		public virtual Username Username { get; set; }
		///endregion
	}
}
