/*
 * Link row assigning a message channel to a username, with both keys and a navigation property for
 * each.
 */
namespace Flow.Data
{
	/// <summary>
	///     Table: UsernameMessageChannel
	/// </summary>
	public class UsernameMessageChannel
	{

		///region Properties

		public int UsernameMessageChannelID { get; set; }
		public int UsernameID { get; set; }
		public int MessageChannelID { get; set; }

		public virtual MessageChannel MessageChannel { get; set; }
		public virtual Username Username { get; set; }
		///endregion
	}
}
