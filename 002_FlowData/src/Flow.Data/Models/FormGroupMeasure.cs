using Flow.Data.Models;
using Newtonsoft.Json;

namespace Flow.Data.Models;

/// <summary>
/// Forecolor and Backcolor are free text with no format checked here. TemplateMeasureID may be
/// null. TemplateServerID serializes under its full name, unlike the short keys.
/// </summary>
public class FormGroupMeasure
{
    /// <summary>
    /// Unique identifier for the FormGroupMeasure. Maps to STRING_ID 2126.
    /// </summary>
    [JsonProperty("id")]
    public int FormGroupMeasureID { get; set; }

    /// <summary>
    /// ID of the FormGroup for this FormGroupMeasure.
    /// </summary>
    [JsonProperty("fgid")]
    public int FormGroupID { get; set; }

    /// <summary>
    /// Unique identifier for the Measure.
    /// </summary>
    [JsonProperty("mid")]
    public int MeasureID { get; set; }

    /// <summary>
    /// Foreground/text color.
    /// </summary>
    [JsonProperty("fc")]
    public string Forecolor { get; set; }

    /// <summary>
    /// Background color.
    /// </summary>
    [JsonProperty("bc")]
    public string Backcolor { get; set; }

    /// <summary>
    /// Determines that if the text will display in bold.
    /// </summary>
    [JsonProperty("fb")]
    public bool FontBold { get; set; }

    /// <summary>
    /// Determines that if the text will display italicized.
    /// </summary>
    [JsonProperty("fi")]
    public bool FontItalic { get; set; }

    /// <summary>
    /// Display order. Maps to STRING_ID 1913.
    /// </summary>
    [JsonProperty("do")]
    public int DisplayOrder { get; set; }

    /// <summary>
    /// Optional alternate name of the Measure when being displayed in the form. Required field, text, up to 255 chars.
    /// Maps to STRING_ID 2032.
    /// </summary>
    [JsonProperty("a")]
    public string Alias { get; set; }

    /// <summary>
    /// Template Measure of the Component too/Measure in the template.
    /// </summary>
    [JsonProperty("tmid")]
    public int? TemplateMeasureID { get; set; }

    /// <summary>
    /// The id of the TemplateServer for this FormGroupMeasure
    /// </summary>
    public int TemplateServerID { get; set; }
}
