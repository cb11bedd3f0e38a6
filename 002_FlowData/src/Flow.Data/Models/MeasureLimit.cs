using Newtonsoft.Json;

namespace Flow.Data.Models
{
	/// <summary>
	/// JSON model whose short property names come from JsonProperty. Renaming them breaks existing
	/// payloads. Locks is a bit set: 16 group limits only, 8 time scheme, 4 event scheme, 2 limit,
	/// 1 measure. Example: 9 = 8 + 1 locks the time scheme and the measure.
	/// </summary>
	public class MeasureLimit
    {
        /// <summary>
        /// Unique identifier 
        /// </summary>
        [JsonProperty("id")]
        public int MeasureLimitID { get; set; }  = 0;

        /// <summary>
        /// Measure identifier 
        /// </summary>
        [JsonProperty("mid")]
        public int MeasureID { get; set; }  = 0;

        /// <summary>
        /// Measure Limit idendifier 
        /// </summary>
        [JsonProperty("lid")]
        public int LimitID { get; set; }  = 0;

        /// <summary>
        /// Comparator Type 
        /// </summary>
        [JsonProperty("ctid")]
        public ComparatorType ComparatorTypeID { get; set; }

        /// <summary>
        /// Time Scheme identifier 
        /// </summary>
        [JsonProperty("tsid")]
        public MeasureTimeScheme TimeSchemeID { get; set; }  = null;

        /// <summary>
        /// Event Scheme identifier 
        /// </summary>
        [JsonProperty("esid")]
        public MeasureEventScheme EventSchemeID { get; set; }  = null;

        /// <summary>
        /// Source identifier 
        /// </summary>
        [JsonProperty("sid")]
        public int? SourceID { get; set; }  = null;

        /// <summary>
        /// Template ID 
        /// </summary>
        [JsonProperty("tid")]
        public int? TemplateID { get; set; }  = null;

        /// <summary>
        /// Bit 16 - Group Limits Only, Bit 8 - Locks Time Scheme, Bit 4 - Locks Event Scheme, Bit 2 - Locks Limit, Bit 1 - Lock Measure 
        /// </summary>
        [JsonProperty("lck")]
        public int Locks { get; set; }  = 0;
    }
}
