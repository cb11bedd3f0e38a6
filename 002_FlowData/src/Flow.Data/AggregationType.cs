/*
 * Enumerates nine aggregation kinds numbered 1 to 9; zero has no member.
 */
namespace Flow.Data
{
	public enum AggregationType
	{
		Sum = 1,

		Average = 2,

		Minimum = 3,

		Maximum = 4,

		Counter = 5,

		Range = 6,

		Delta = 7,

		First = 8,

		Last = 9
	}
}
