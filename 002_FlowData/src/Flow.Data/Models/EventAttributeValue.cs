using System;
using System.ComponentModel;
using Newtonsoft.Json;

namespace Flow.Data.Models;

/// <summary>
/// DefaultValue does not initialise these nullable properties; they stay null unless set. Only
/// serializer settings that honour DefaultValueHandling use the attribute.
/// </summary>
public class EventAttributeValue
{
	/// <summary>
	/// LD_EventAttrValueID:attvalID0001
	/// </summary>
	[JsonProperty("id")]
	public long EventAttributeValueID { get; set; }

	/// <summary>
	/// LD_EventPeriodID:pID000002
	/// </summary>
	[JsonProperty("pid")]
	public long? EventPeriodID { get; set; }

	/// <summary>
	/// LD_EventAttributeID:attID0003
	/// </summary>
	[JsonProperty("eaid")]
	public int EventAttributeID { get; set; }

	/// <summary>
	/// Date and time LD_DateTime:dt000004
	/// </summary>
	[JsonProperty("t")]
	public DateTime? DateTime { get; set; }

	/// <summary>
	/// LD_AttributeValueID:attID0005
	/// </summary>
	[JsonProperty("avid")]
	public long? AttributeValueID { get; set; }

	/// <summary>
	/// LD_Quality:qual000115
	/// </summary>
	[JsonProperty("q")]
	public int? Quality { get; set; }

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
	/// LD_Username:userN000007
	/// </summary>
	[JsonProperty("uid")]
	public int? UsernameID { get; set; }

	/// <summary>
	/// LD_AttributeValue:attV000008
	/// </summary>
	[JsonProperty("av")]
	public AttributeValue AttributeValue { get; set; }

	/// <summary>
	/// Pending has no JsonProperty, so it is serialized under its own name, "Pending", unlike the
	/// short keys above.
	/// </summary>
	public bool Pending { get; set; }
}
