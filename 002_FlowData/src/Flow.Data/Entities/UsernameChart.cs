namespace Flow.Data
{
	/// <summary>
	///     Table: UsernameChart
	/// </summary>
	public class UsernameChart
	{

		///region Properties

		public int UsernameChartID { get; set; }
		/// <summary>
		/// This is a link row joining one Username to one Chart by their IDs.
		/// </summary>
		public int UsernameID { get; set; }
		public int ChartID { get; set; }

		public virtual Chart Chart { get; set; }
		public virtual Username Username { get; set; }
		///endregion
	}
}
