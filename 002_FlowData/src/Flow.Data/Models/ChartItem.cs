using Flow.Data.Models;
using Newtonsoft.Json;

namespace Flow.Data.Models;

/// <summary>
/// Definition for a Chart Item
/// </summary>
public class ChartItem
{
    /// <summary>
    /// Unique identifier for the Chart Item
    /// </summary>
    [JsonProperty("id")]
    public int ChartItemID { get; set; }

    /// <summary>
    /// Unique identifier for the Chart Component
    /// </summary>
    [JsonProperty("ccid")]
    public int ChartComponentID { get; set; }

    /// <summary>
    /// ID of the parent Chart Item of this Chart Item if it has one (if nested)
    /// </summary>
    [JsonProperty("pid")]
    public int? ParentID { get; set; }

    /// <summary>
    /// Type of Chart Component [ChartItemType]
    /// </summary>
    [JsonProperty("it")]
    public string ItemType { get; set; }

    /// <summary>
    /// ID of the underlying Measure associated with the Chart Item, if that is applicable;
    /// </summary>
    [JsonProperty("mid")]
    public int? MeasureID { get; set; }

    /// <summary>
    /// Optional TemplateMeasureID for the Chart
    /// </summary>
    [JsonProperty("tmid")]
    public int? TemplateMeasureID { get; set; }

    /// <summary>
    /// ID of the associated EventAttribute, if a certain Attribute should be filtered for in this context;
    /// </summary>
    [JsonProperty("eaid")]
    public int? EventAttributeID { get; set; }

    /// <summary>
    /// Display Order of the Chart Item
    /// </summary>
    [JsonProperty("do")]
    public int DisplayOrder { get; set; }

    /// <summary>
    /// ID of the TemplateServer this ChartItem is associated with
    /// </summary>
    public int TemplateServerID { get; set; }
}
