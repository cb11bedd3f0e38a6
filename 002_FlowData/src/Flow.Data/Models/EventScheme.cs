using System;
using Flow.Data.Models;
using Newtonsoft.Json;

namespace Flow.Data.Models;

/// <summary>
/// Instance of component template to use in configuring and data warehousing time period data.
/// </summary>
public class EventScheme
{
	/// <summary>
	/// Unique identification number designating particular event scheme instance LD_EventSchemeID:eventSID0189
	/// </summary>
	[JsonProperty("id")]
	public int EventSchemeID { get; set; }

	/// <summary>
	/// Unique identification for scheme group (aka folder) LD_FolderID:folderID0216
	/// </summary>
	[JsonProperty("fid")]
	public int? FolderID { get; set; }

	/// <summary>
	/// Unique event scheme name.  Required field, text, up to 255 characters.  Maps to STRING_ID 1901 LD_EventScheme:eventS0087
	/// </summary>
	[JsonProperty("n")]
	public string Name { get; set; }

	/// <summary>
	/// Optional event scheme description.  Text field, up to 1,999 characters.  Maps to STRING_ID 1902. LD_Description:desc0028
	/// </summary>
	[JsonProperty("d")]
	public string Description { get; set; }

	/// <summary>
	/// Scheme display order.  Numeric field, maps to STRING_ID 1958 LD_DisplayOrder:dOrder0161
	/// </summary>
	[JsonProperty("do")]
	public int DisplayOrder { get; set; }

	/// <summary>
	/// LD_Label:label0118
	/// </summary>
	[JsonProperty("l")]
	public string Label { get; set; }

    /// <summary>
    /// If the EventScheme is based on an EventSchemeType, what version of the Template was used to pull this EventScheme
    /// down. If it is null, then the EventScheme was not based on the template and any changes made with it will be
    /// retained if the template is upgraded with a newer version.
    /// </summary>
    [JsonProperty("tv")]
    public int? TemplateVersion { get; set; }

	/// <summary>
	/// LD_Version:ver000116
	/// </summary>
	[JsonProperty("v")]
	public int Version { get; set; }

	/// <summary>
	/// LD_EventSchemeType:EventST0279
	/// </summary>
	[JsonProperty("mtid")]
	public EventSchemeType EventSchemeTypeID { get; set; }

	/// <summary>
	/// LD_TemplateID:templateN0404
	/// </summary>
	[JsonProperty("tid")]
	public int? TemplateID { get; set; }

	/// <summary>
	/// LD_Modified:Modifiedon000044
	/// </summary>
	[JsonProperty("m")]
	public DateTime Modified { get; set; }
}
