/*
 * Link row joining a time slice to its predecessor slice; both navigation properties refer to
 * TimeSlice rows.
 */
namespace Flow.Data
{
	/// <summary>
	///     Table: TimeSlicePredecessor
	/// </summary>
	public class TimeSlicePredecessor
	{

		///region Properties

		public long TimeSlicePredecessorID { get; set; }
		public long TimeSliceID { get; set; }
		public long PredecessorID { get; set; }

		public virtual TimeSlice Predecessor { get; set; }
		public virtual TimeSlice TimeSlice { get; set; }
		///endregion
	}
}
