using Newtonsoft.Json;

namespace Flow.Data.Models
{
	/// <summary>
	/// Ties a manual entry to one measure through MeasureID, sent as "mid".
	/// </summary>
	public class MeasureManual
    {
        /// <summary>
        /// Unique identifier 
        /// </summary>
        [JsonProperty("id")]
        public int MeasureManualID { get; set; }  = 0;

        /// <summary>
        /// Measure identifier 
        /// </summary>
        [JsonProperty("mid")]
        public int MeasureID { get; set; }  = 0;

        /// <summary>
        /// Nullable, and left null when "stmid" is absent from the payload.
        /// </summary>
        [JsonProperty("stmid")]
        public int? SetToMeasureID { get; set; }  = null;

        /// <summary>
        /// Template ID 
        /// </summary>
        [JsonProperty("tid")]
        public int? TemplateID { get; set; }
    }
}
