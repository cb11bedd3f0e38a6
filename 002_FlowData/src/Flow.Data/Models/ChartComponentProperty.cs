using Flow.Data.Models;
using Newtonsoft.Json;

namespace Flow.Data.Models;

/// <summary>
/// Definition for a ChartComponentProperty
/// </summary>
public class ChartComponentProperty
{
    /// <summary>
    /// Unique identifier for the ChartComponentProperty
    /// </summary>
    [JsonProperty("id")]
    public int ChartComponentPropertyID { get; set; }

    /// <summary>
    /// Unique identifier for the ChartComponent
    /// </summary>
    [JsonProperty("ccid")]
    public int ChartComponentID { get; set; }

    /// <summary>
    /// Unique identifier for the Property Type
    /// </summary>
    [JsonProperty("ptid")]
    public int PropertyTypeID { get; set; }

    /// <summary>
    /// DataType of the Property
    /// </summary>
    [JsonProperty("d")]
    public string DataType { get; set; }

    /// <summary>
    /// Name of the Property
    /// </summary>
    [JsonProperty("n")]
    public string Name { get; set; }

    /// <summary>
    /// Label of the Property
    /// </summary>
    [JsonProperty("l")]
    public string Label { get; set; }

    /// <summary>
    /// Value of the Property
    /// </summary>
    [JsonProperty("v")]
    public string Value { get; set; }

    /// <summary>
    /// Whether or not this property can be edited
    /// </summary>
    [JsonProperty("r")]
    public bool Readonly { get; set; }

    /// <summary>
    /// Display Order of the Property
    /// </summary>
    [JsonProperty("do")]
    public int DisplayOrder { get; set; }
       
    /// <summary>
    /// ID of the TemplateServer this ChartComponentProperty is associated with
    /// </summary>
    public int TemplateServerID { get; set; }
}
