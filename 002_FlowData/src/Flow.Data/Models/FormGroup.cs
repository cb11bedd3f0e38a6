using Flow.Data.Models;
using Newtonsoft.Json;

namespace Flow.Data.Models;

/// <summary>
/// Each group belongs to one Form through FormID, whose JSON key is "fid". TemplateServerID has no
/// short key.
/// </summary>
public class FormGroup
{
    /// <summary>
    /// Unique identifier for the FormGroup. Maps to STRING_ID 1980.
    /// </summary>
    [JsonProperty("id")]
    public int FormGroupID { get; set; }

    /// <summary>
    /// Unique identifier for the Form.
    /// </summary>
    [JsonProperty("fid")]
    public int FormID { get; set; }

    /// <summary>
    /// Unique name for the FormGroup. Required field, text, up to 64 chars. Maps to STRING_ID 1897.
    /// </summary>
    [JsonProperty("n")]
    public string Name { get; set; }

    /// <summary>
    /// The display order. Maps to STRING_ID 1913.
    /// </summary>
    [JsonProperty("do")]
    public int DisplayOrder { get; set; }

    /// <summary>
    /// The label for this FormGroup. Maps to STRING_ID 1313.
    /// </summary>
    [JsonProperty("l")]
    public string Label { get; set; }

    /// <summary>
    /// The id of the TemplateServer for this FormGroup
    /// </summary>
    public int TemplateServerID { get; set; }
}
