using Flow.Data.Models;
using Newtonsoft.Json;

namespace Flow.Data.Models;

/// <summary>
/// Here the key "pid" holds PropertyTypeID, while the chart property classes use "ptid" for it.
/// Value is always text whatever DataType says.
/// </summary>
public class FormProperty
{
    /// <summary>
    /// Unique identifier for the FormProperty. Maps to STRING_ID 2018.
    /// </summary>
    [JsonProperty("id")]
    public int FormPropertyID { get; set; }

    /// <summary>
    /// Unique identifier for the Form.
    /// </summary>
    [JsonProperty("fid")]
    public int FormID { get; set; }

    /// <summary>
    /// Unique identifier for the Property Type.
    /// </summary>
    [JsonProperty("pid")]
    public int PropertyTypeID { get; set; }

    /// <summary>
    /// Data type of the Property.
    /// </summary>
    [JsonProperty("d")]
    public string DataType { get; set; }

    /// <summary>
    /// Name of the Property. Required field, text, up to 255 chars. Maps to STRING_ID 1897.
    /// </summary>
    [JsonProperty("n")]
    public string Name { get; set; }

    /// <summary>
    /// Label of the Property. Maps to STRING_ID 1313.
    /// </summary>
    [JsonProperty("l")]
    public string Label { get; set; }

    /// <summary>
    /// Value of the Property. Maps to STRING_ID 1315.
    /// </summary>
    [JsonProperty("v")]
    public string Value { get; set; }

    /// <summary>
    /// Whether or not this property can be edited.
    /// </summary>
    [JsonProperty("r")]
    public bool Readonly { get; set; }

    /// <summary>
    /// Display Order of the Property. Maps to STRING_ID 1913.
    /// </summary>
    [JsonProperty("do")]
    public int DisplayOrder { get; set; }

    /// <summary>
    /// The id of the TemplateServer for this FormProperty
    /// </summary>
    public int TemplateServerID { get; set; }
}
