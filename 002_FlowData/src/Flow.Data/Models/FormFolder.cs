using Flow.Data.Models;
using Newtonsoft.Json;

namespace Flow.Data.Models;

/// <summary>
/// Folders nest through ParentID, and null marks a top-level folder. TemplateServerID serializes
/// under its full name.
/// </summary>
public class FormFolder
{
    /// <summary>
    /// Unique identifier for the FormFolder. Maps to STRING_ID 1996.
    /// </summary>
    [JsonProperty("id")]
    public int FormFolderID { get; set; }

    /// <summary>
    /// Unique name for the folder. Required field, text, up to 64 chars. Maps to STRING_ID 1897.
    /// </summary>
    [JsonProperty("n")]
    public string Name { get; set; }

    /// <summary>
    /// ID of the parent folder to this FormFolder, if it has one.
    /// </summary>
    [JsonProperty("pid")]
    public int? ParentID { get; set; }

    /// <summary>
    /// The display order of this FormFolder. Maps to STRING_ID 1913.
    /// </summary>
    [JsonProperty("do")]
    public int DisplayOrder { get; set; }

    /// <summary>
    /// The label for this FormFolder. Maps to STRING_ID 1313.
    /// </summary>
    [JsonProperty("l")]
    public string Label { get; set; }

    /// <summary>
    /// The id of the TemplateServer for this FormFolder
    /// </summary>
    public int TemplateServerID { get; set; }
}
