using Flow.Data.Models;
using Newtonsoft.Json;

namespace Flow.Data.Models;

/// <summary>
/// Definition for a Dashboard
/// </summary>
public class Dashboard
{
    /// <summary>
    /// Unique identifier for the Dashboard
    /// </summary>
    [JsonProperty("id")]
    public int DashboardID { get; set; }

    /// <summary>
    /// Name of the Dashboard
    /// </summary>
    [JsonProperty("n")]
    public string Name { get; set; }

    /// <summary>
    /// Description of the Dashboard
    /// </summary>
    [JsonProperty("d")]
    public string Description { get; set; }

    /// <summary>
    /// ID of the Folder for the Dashboard
    /// </summary>
    [JsonProperty("fid")]
    public int? FolderID { get; set; }

    /// <summary>
    /// Display order of the Dashboard
    /// </summary>
    [JsonProperty("do")]
    public int DisplayOrder { get; set; }

    /// <summary>
    /// Label for the Dashboard
    /// </summary>
    [JsonProperty("l")]
    public Culture Label { get; set; }

    /// <summary>
    /// Whether or not this Dashboard is a Favourite
    /// </summary>
    [JsonProperty("f")]
    public bool Favourite { get; set; }
}
