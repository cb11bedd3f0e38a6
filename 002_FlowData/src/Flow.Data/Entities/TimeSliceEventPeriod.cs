/*
 * Link row joining one time slice to one event period by their long IDs, with navigation
 * properties to both.
 */
namespace Flow.Data
{
	/// <summary>
	///     Table: TimeSliceEventPeriod
	/// </summary>
	public class TimeSliceEventPeriod
	{

		///region Properties

		public long TimeSliceEventPeriodID { get; set; }
		public long TimeSliceID { get; set; }
		public long EventPeriodID { get; set; }

		public virtual EventPeriod EventPeriod { get; set; }
		public virtual TimeSlice TimeSlice { get; set; }
		///endregion
	}
}
