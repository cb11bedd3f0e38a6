using Flow.Data.Models;
using Newtonsoft.Json;

namespace Flow.Data.Models;

/// <summary>
/// Unlike the other members, TemplateServerID has no JsonProperty, so it serializes under its full
/// name. Label is a Culture, while FormFolder and FormGroup use plain strings.
/// </summary>
public class Form
{
    /// <summary>
    /// Unique identifier of the Form. Maps to STRING_ID 1970.
    /// </summary>
    [JsonProperty("id")]
    public int FormID { get; set; }

    /// <summary>
    /// Unique name for the Form. Required field, text, up to 64 chars. Maps to STRING_ID 1897.
    /// </summary>
    [JsonProperty("n")]
    public string Name { get; set; }

    /// <summary>
    /// Description of the Form. Text field, up to 1,999 chars. Maps to STRING_ID 1902.
    /// </summary>
    [JsonProperty("d")]
    public string Description { get; set; }

    /// <summary>
    /// The FormFolder of this Folder. Null indicates that there is no folder.
    /// </summary>
    [JsonProperty("fid")]
    public int? FolderID { get; set; }

    /// <summary>
    /// The display order of this Form. Maps to STRING_ID 1913.
    /// </summary>
    [JsonProperty("do")]
    public int DisplayOrder { get; set; }

    /// <summary>
    /// The ID of the form scope of this Form. Maps to STRING_ID 1301.
    /// </summary>
    [JsonProperty("fsid")]
    public int FormScopeID { get; set; }

    /// <summary>
    /// The page title. Optional field, text, up to 255 chars. Maps to STRING_ID 1803.
    /// </summary>
    [JsonProperty("t")]
    public string Title { get; set; }

    /// <summary>
    /// The label for this Form. Maps to STRING_ID 1313.
    /// </summary>
    [JsonProperty("l")]
    public Culture Label { get; set; }

    /// <summary>
    /// Determines if a form is a favourite.
    /// </summary>
    [JsonProperty("f")]
    public bool Favourite { get; set; }

    /// <summary>
    /// The id of the TemplateServer for this Form
    /// </summary>
    public int TemplateServerID { get; set; }
}
