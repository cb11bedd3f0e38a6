/*
 * Holds one named, labelled property of a time scheme, keyed by TimeSchemeID and ordered by
 * DisplayOrder.
 */
namespace Flow.Data
{
	/// <summary>
	///     Table: TimeSchemeProperty
	/// </summary>
	public class TimeSchemeProperty
	{

		///region Properties

		public int TimeSchemePropertyID { get; set; }
		public int TimeSchemeID { get; set; }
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

		public virtual TimeScheme TimeScheme { get; set; }
		///endregion
	}
}
