/*
 * Three comparisons numbered 1 to 3, each described by its operator symbol.
 */
namespace Flow.Data
{
	public enum ComparatorType
	{
		[EnumDescription(">")]
		GreaterThan = 1,
		
		[EnumDescription("=")]
		Equals = 2,

		[EnumDescription("<")]
		LessThan = 3,
	}
}
