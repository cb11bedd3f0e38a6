using Newtonsoft.Json;

namespace Flow.Data.Models
{
	/// <summary>
	/// Link row between a measure ("mid") and a time scheme ("tsid").
	/// </summary>
	public class MeasureTimeScheme
    {
        /// <summary>
        /// Unique identifier of the measures time scheme 
        /// </summary>
        [JsonProperty("id")]
        public int MeasureTimeSchemeID { get; set; }

        /// <summary>
        /// Measure Identifier 
        /// </summary>
        [JsonProperty("mid")]
        public int MeasureID { get; set; }

        /// <summary>
        /// Time Scheme identifier 
        /// </summary>
        [JsonProperty("tsid")]
        public int TimeSchemeID { get; set; }

        /// <summary>
        /// Name, Description, Label and DisplayOrder use the same short keys as on Measure.
        /// </summary>
        [JsonProperty("n")]
        public string Name { get; set; }  = null;

        [JsonProperty("d")]
        public string? Description { get; set; }  = null;

        [JsonProperty("l")]
        public string? Label { get; set; }  = null;

        [JsonProperty("do")]
        public int DisplayOrder { get; set; }
    }
}
