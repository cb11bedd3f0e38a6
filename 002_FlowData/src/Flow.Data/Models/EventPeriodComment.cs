using System;
using Newtonsoft.Json;

namespace Flow.Data.Models;

/// <summary>
/// The identifiers are nullable and serialize as null when unset. The short key "c" holds the
/// comment text.
/// </summary>
public class EventPeriodComment
{
	/// <summary>
	/// LD_EventPeriodCommentID:comID0001
	/// </summary>
	[JsonProperty("id")]
	public long? EventPeriodCommentID { get; set; }

	/// <summary>
	/// LD_EventPeriodID:periID002
	/// </summary>
	[JsonProperty("epid")]
	public long? EventPeriodID { get; set; }

	/// <summary>
	/// LD_Username:userN000003
	/// </summary>
	[JsonProperty("uid")]
	public int? UsernameID { get; set; }

	/// <summary>
	/// LD_DateTime:dTime004
	/// </summary>
	[JsonProperty("t")]
	public DateTime? DateTime { get; set; }

	/// <summary>
	/// LD_Comment:comment005
	/// </summary>
	[JsonProperty("c")]
	public string Comment { get; set; }
}
