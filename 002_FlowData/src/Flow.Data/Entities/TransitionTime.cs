using System;

namespace Flow.Data
{
	/// <summary>
	///     Table: TransitionTime
	/// </summary>
	public class TransitionTime
	{

		///region Properties

		public int TransitionTimeID { get; set; }
		public DateTime DateTime { get; set; }
		/// <summary>
		/// Offset is a short, so values outside -32768 to 32767 cannot be stored.
		/// </summary>
		public short Offset { get; set; }
		public bool DaylightSavingsTime { get; set; }
		///endregion
	}
}
