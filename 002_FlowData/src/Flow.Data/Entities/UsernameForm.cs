namespace Flow.Data
{
	/// <summary>
	///     Table: UsernameForm
	/// </summary>
	public class UsernameForm
	{

		///region Properties

		public int UsernameFormID { get; set; }
		/// <summary>
		/// This is a link row joining one Username to one Form by ID.
		/// </summary>
		public int UsernameID { get; set; }
		public int FormID { get; set; }

		public virtual Form Form { get; set; }
		public virtual Username Username { get; set; }
		///endregion
	}
}
