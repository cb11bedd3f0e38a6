/*
 * Two report-period choices, numbered 1 and 2, each with a display description.
 */
namespace Flow.Data
{
	public enum DefaultReportPeriod
	{
		[EnumDescription("Start of Interval")]
		StartOfInterval = 1,

		[EnumDescription("Moving Window")]
		MovingWindow = 2
	}
}
