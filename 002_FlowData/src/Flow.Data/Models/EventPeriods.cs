using Flow.Data.Models;

namespace Flow.Data.Models;

/// <summary>
/// Carries no JsonProperty keys, so its JSON uses the names Add, Remove and Modify.
/// </summary>
public class EventPeriods
{
	/// <summary>
	/// Import Add Object
	/// </summary>
	public EventPeriod[] Add { get; set; }

	/// <summary>
	/// Import Remove Object
	/// </summary>
	public long?[] Remove { get; set; }

	/// <summary>
	/// Import Modify Object
	/// </summary>
	public EventPeriod[] Modify { get; set; }
}
