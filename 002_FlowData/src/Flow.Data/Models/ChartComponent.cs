using Flow.Data.Models;
using Newtonsoft.Json;

namespace Flow.Data.Models;

/// <summary>
/// Definition for a Chart Component
/// </summary>
public class ChartComponent
{
    /// <summary>
    /// Unique identifier for the Chart Component
    /// </summary>
    [JsonProperty("id")]
    public int ChartComponentID { get; set; }

    /// <summary>
    /// Unique identifier for the Chart
    /// </summary>
    [JsonProperty("cid")]
    public int ChartID { get; set; }

    /// <summary>
    /// ID of the immediate parent of this Chart Component (in the event that this is a nested ChartComponent)
    /// </summary>
    [JsonProperty("pid")]
    public int? ParentID { get; set; }

    /// <summary>
    /// Type of the Chart Component [ChartComponentType];
    /// </summary>
    [JsonProperty("ct")]
    public string ComponentType { get; set; }

    /// <summary>
    /// ID of the TimeScheme where Time is the X Axis and the MeasureID is the data for the Y Axis
    /// </summary>
    [JsonProperty("tsid")]
    public int? TimeSchemeID { get; set; }

    /// <summary>
    /// ID of the Measure
    /// </summary>
    [JsonProperty("mid")]
    public int? MeasureID { get; set; }

    /// <summary>
    /// Optional TemplateMeasureID for the Chart
    /// </summary>
    [JsonProperty("tmid")]
    public int? TemplateMeasureID { get; set; }

    /// <summary>
    /// EventSchemeID of the Chart
    /// </summary>
    [JsonProperty("esid")]
    public int? EventSchemeID { get; set; }

    /// <summary>
    /// ID of the EventAttribute
    /// </summary>
    [JsonProperty("eaid")]
    public int? EventAttributeID { get; set; }

    /// <summary>
    /// ModelAttributeID of the ChartComponent
    /// </summary>
    [JsonProperty("maid")]
    public int? ModelAttributeID { get; set; }

    /// <summary>
    /// Display Order of the ChartComponentID
    /// </summary>
    [JsonProperty("do")]
    public int DisplayOrder { get; set; }
       
    /// <summary>
    /// ID of the TemplateServer this ChartComponent is associated with
    /// </summary>
    public int TemplateServerID { get; set; }
}
