using Newtonsoft.Json;

namespace Flow.Data.Models
{
	/// <summary>
	/// Color and label settings for one limit, serialized under short JsonProperty keys. The color
	/// keys combine an element prefix (cc chart, tfc text fore, tbc text back) with h, l or t for
	/// high, low and target. For example, tbch is the text back color high and cct is the chart
	/// color target. The colors are plain strings, and this class does not check their format.
	/// LimitTypeID is a plain int, so a missing "ltid" leaves it 0. TemplateServerID has no
	/// attribute and is sent under its C# name.
	/// </summary>
	public class Limit
    {
        /// <summary>
        /// Unique identifier for Limit 
        /// </summary>
        [JsonProperty("id")]
        public int LimitID { get; set; }  = 0;

        /// <summary>
        /// Display name of limit 
        /// </summary>
        [JsonProperty("n")]
        public string? Name { get; set; }  = null;

        /// <summary>
        /// Results values above upper limit displayed in this color 
        /// </summary>
        [JsonProperty("cch")]
        public string? ChartColorHigh { get; set; }  = null;

        /// <summary>
        /// Results values below lower limit displayed in this color 
        /// </summary>
        [JsonProperty("ccl")]
        public string? ChartColorLow { get; set; }  = null;

        /// <summary>
        /// Results values targeting this limit displayed in this color 
        /// </summary>
        [JsonProperty("cct")]
        public string? ChartColorTarget { get; set; }  = null;

        /// <summary>
        /// Default Limit Type Lookup Table, (Fixed, Percent, Deviation, Static) 
        /// </summary>
        [JsonProperty("ltid")]
        public int LimitTypeID { get; set; }  = 0;

        /// <summary>
        /// Results values exceeding the upper limit displayed in this color 
        /// </summary>
        [JsonProperty("tfch")]
        public string? TextForeColorHigh { get; set; }  = null;

        /// <summary>
        /// Results values exceeding the lower limit displayed in this color 
        /// </summary>
        [JsonProperty("tfcl")]
        public string? TextForeColorLow { get; set; }  = null;

        /// <summary>
        /// Results values targeting this limit displayed in this color 
        /// </summary>
        [JsonProperty("tfct")]
        public string? TextForeColorTarget { get; set; }  = null;

        /// <summary>
        /// Results values exceeding the upper limit have their alert highlighted in this background color 
        /// </summary>
        [JsonProperty("tbch")]
        public string? TextBackColorHigh { get; set; }  = null;

        /// <summary>
        /// Results values exceeding the lower limit have their alert highlighted in this background color 
        /// </summary>
        [JsonProperty("tbcl")]
        public string? TextBackColorLow { get; set; }  = null;

        /// <summary>
        /// Results values targeting this limit have their alert highlighted in this background color 
        /// </summary>
        [JsonProperty("tbct")]
        public string? TextBackColorTarget { get; set; }  = null;

        /// <summary>
        /// Label displayed beside limit lines on the Chart 
        /// </summary>
        [JsonProperty("l")]
        public string? Label { get; set; }  = null;

        /// <summary>
        /// Template Server ID, used if all study templates are stored in the same database 
        /// </summary>
        public int TemplateServerID { get; set; }  = 0;
    }
}
