using Flow.Data.Models;
using Newtonsoft.Json;

namespace Flow.Data.Models;

/// <summary>
/// Definition for a ChartItemProperty
/// </summary>
public class ChartItemProperty
{
    /// <summary>
    /// Unique identifier for the ChartItemProperty
    /// </summary>
    [JsonProperty("id")]
    public int ChartItemPropertyID { get; set; }

    /// <summary>
    /// Unique identifier for the ChartItem
    /// </summary>
    [JsonProperty("ciid")]
    public int ChartItemID { get; set; }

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
    /// ID of the TemplateServer this ChartItemProperty is associated with
    /// </summary>
    public int TemplateServerID { get; set; }
}
