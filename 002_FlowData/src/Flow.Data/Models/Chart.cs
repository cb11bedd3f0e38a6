using Flow.Data.Models;
using Flow.Converters.Models;
using Newtonsoft.Json;

namespace Flow.Data.Models;

/// <summary>
/// Definition for a Chart
/// </summary>
public class Chart
{
    /// <summary>
    /// Unique identifier for the Chart
    /// </summary>
    [JsonProperty("id")]
    public int ChartID { get; set; }

    /// <summary>
    /// ID of the Chart Type
    /// </summary>
    [JsonProperty("tid")]
    public int ChartTypeID { get; set; }

    /// <summary>
    /// Report Folder ID of the Report that this Chart can be used in
    /// </summary>
    [JsonProperty("rfid")]
    public int? ReportFolderID { get; set; }

    /// <summary>
    /// Dashboard ID that this Chart can be used in
    /// </summary>
    [JsonProperty("did")]
    public int? DashboardID { get; set; }
       
    /// <summary>
    /// Name of the Chart
    /// </summary>
    [JsonProperty("n")]
    public string Name { get; set; }

    /// <summary>
    /// Description of the Chart
    /// </summary>
    [JsonProperty("d")]
    public string Description { get; set; }
      
    /// <summary>
    /// ID of the Folder for the Chart
    /// </summary>
    [JsonProperty("fid")]
    public int? FolderID { get; set; }

    /// <summary>
    /// Display order of the Chart
    /// </summary>
    [JsonProperty("do")]
    public int DisplayOrder { get; set; }
       
    /// <summary>
    /// Label for the Chart
    /// </summary>
    [JsonProperty("l")]
    public Culture Label { get; set; }

    /// <summary>
    /// Label for the Chart
    /// </summary>
    [JsonProperty("sl")]
    public string StringLabel { get; set; }

    /// <summary>
    /// Whether or not this Chart is a Favourite
    /// </summary>
    [JsonProperty("f")]
    public bool Favourite { get; set; }

    /// <summary>
    /// Chart image key
    /// </summary>
    [JsonProperty("ik")]
    public string ImageKey { get; set; }

    /// <summary>
    /// Report Definition ID of the Report that this Chart can be used in
    /// </summary>
    [JsonProperty("rid")]
    public int ReportID { get; set; }
       
    /// <summary>
    /// ID of the TemplateServer this Chart is associated with
    /// </summary>
    public int TemplateServerID { get; set; }
}
