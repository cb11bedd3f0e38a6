/*
 * Two enumeration kinds: Fixed as 1 and Lookup as 2.
 */
using System.Linq;

namespace Flow.Data
{
	public enum EnumerationType
	{
		Fixed = 1,
		Lookup = 2
	}
}
