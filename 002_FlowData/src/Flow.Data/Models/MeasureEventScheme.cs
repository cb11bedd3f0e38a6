/*
 * JSON shape of a measure event scheme that uses short property names through JsonProperty;
 * besides the three IDs it carries name, description, label and display order, which the entity of
 * the same name lacks.
 */
using Newtonsoft.Json;

namespace Flow.Data.Models
{
	public class MeasureEventScheme
    {
        /// <summary>
        /// Unique identifier 
        /// </summary>
        [JsonProperty("id")]
        public int MeasureEventSchemeID { get; set; }  = 0;

        /// <summary>
        /// Measure identifier 
        /// </summary>
        [JsonProperty("mid")]
        public int MeasureID { get; set; }  = 0;

        /// <summary>
        /// Event Scheme identifier 
        /// </summary>
        [JsonProperty("esid")]
        public int EventSchemeID { get; set; }  = 0;

        [JsonProperty("n")]
        public string Name { get; set; }  = null;

        [JsonProperty("d")]
        public string? Description { get; set; }  = null;

        [JsonProperty("l")]
        public string? Label { get; set; }  = null;

        /// <summary>
        /// Plain int, so it stays 0 when the JSON has no "do" key.
        /// </summary>
        [JsonProperty("do")]
        public int DisplayOrder { get; set; }
    }
}
