/*
 * Holds one named, labelled property of a username, keyed by UsernameID and ordered by
 * DisplayOrder.
 */
namespace Flow.Data
{
	/// <summary>
	///     Table: UsernameProperty
	/// </summary>
	public class UsernameProperty
	{

		///region Properties

		public int UsernamePropertyID { get; set; }
		public int UsernameID { get; set; }
		public PropertyType PropertyTypeID { get; set; }
		public string DataType { get; set; }
		public string Name { get; set; }
		public string Label { get; set; }
		/// <summary>
		/// Value is a string whatever DataType names, so any typed use must convert it.
		/// </summary>
		public string Value { get; set; }
		public bool Readonly { get; set; }
		public int DisplayOrder { get; set; }

		public virtual Username Username { get; set; }
		///endregion
	}
}
