using System;
using System.ComponentModel;
using Flow.Data.Models;
using Newtonsoft.Json;

namespace Flow.Data.Models;

/// <summary>
/// PeriodStart is required while PeriodEnd may be null. The nested arrays stay null when missing
/// from the JSON, so callers must check them before iterating.
/// </summary>
public class EventPeriod
{
	/// <summary>
	/// LD_EventPeriodID:pID000001
	/// </summary>
	[JsonProperty("id")]
	public long? EventPeriodID { get; set; }

	/// <summary>
	/// LD_EventSchemeID:eventSID0189
	/// </summary>
	[JsonProperty("esid")]
	public int EventSchemeID { get; set; }

	/// <summary>
	/// Time period starting date and time. LD_TimePeriodStart:timeperS0082
	/// </summary>
	[JsonProperty("s")]
	public DateTime PeriodStart { get; set; }

	/// <summary>
	/// LD_PeriodStartQuality:TPStstartQuality213
	/// </summary>
	[JsonProperty("sq")]
	public int? PeriodStartQuality { get; set; }

	/// <summary>
	/// Time period ending date and time. LD_TimePeriodEnd:timeperE0083
	/// </summary>
	[JsonProperty("e")]
	public DateTime? PeriodEnd { get; set; }

	/// <summary>
	/// LD_PeriodEndQuality:TPendquality214
	/// </summary>
	[JsonProperty("eq")]
	public int? PeriodEndQuality { get; set; }

	/// <summary>
	/// LD_PeriodStartFormatted:TBLGPERDstartFormat061
	/// </summary>
	[JsonProperty("fs")]
	public string PeriodStartFormatted { get; set; }

	/// <summary>
	/// LD_EndFormatted:end0136
	/// </summary>
	[JsonProperty("fe")]
	public string PeriodEndFormatted { get; set; }

	/// <summary>
	/// LD_Duration:dur0114
	/// </summary>
	[JsonProperty("fd")]
	public string DurationFormatted { get; set; }

	/// <summary>
	/// LD_Version:ver000116
	/// </summary>
	[JsonProperty("ver"), DefaultValue(1)]
	public int? Version { get; set; }

	/// <summary>
	/// LD_VersionType:vT000117
	/// </summary>
	[JsonProperty("vt"), DefaultValue(Flow.Data.VersionType.Original)]
	public VersionType? VersionType { get; set; }

	/// <summary>
	/// LD_Preferred:pref000118
	/// </summary>
	[JsonProperty("p"), DefaultValue(true)]
	public bool? Preferred { get; set; }

	/// <summary>
	/// LD_Username:userN000001
	/// </summary>
	[JsonProperty("uid")]
	public int? UsernameID { get; set; }

	/// <summary>
	/// LD_Index:ind00133
	/// </summary>
	[JsonProperty("idx")]
	public long? Index { get; set; }

	/// <summary>
	/// Event Attribute Vaues
	/// </summary>
	[JsonProperty("eav")]
	public EventAttributeValue[] EventAttributeValues { get; set; }
		
	/// <summary>
	/// Event Period Comments
	/// </summary>
	[JsonProperty("c")]
	public EventPeriodComment[] EventPeriodComments { get; set; }
		
	/// <summary>
	/// Measure Values
	/// </summary>
	[JsonProperty("mv")]
	public MeasureValue[] MeasureValues { get; set; }
}
