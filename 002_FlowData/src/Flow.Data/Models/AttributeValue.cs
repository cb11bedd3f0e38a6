using Newtonsoft.Json;

namespace Flow.Data.Models;

/// <summary>
/// Serialized with short JSON keys. Renaming a key stops existing payloads from binding to that
/// property.
/// </summary>
public class AttributeValue
{
	/// <summary>
	/// Attribute ID LD_AttributeValueID:attID0001
	/// </summary>
	[JsonProperty("id")]
	public long AttributeValueID { get; set; }

	/// <summary>
	/// Attribute ID
	/// </summary>
	[JsonProperty("eaid")]
	public long EventAttributeID { get; set; }

	/// <summary>
	/// LD_AttributeValue:attV000301
	/// </summary>
	[JsonProperty("v")]
	public string Value { get; set; }

	/// <summary>
	/// Color
	/// </summary>
	[JsonProperty("c")]
	public string Color { get; set; }
}
