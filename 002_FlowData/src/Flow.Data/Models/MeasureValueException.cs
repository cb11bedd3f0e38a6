using Newtonsoft.Json;

namespace Flow.Data.Models
{
	/// <summary>
	/// Records one limit breach for a measure value, linked by "mvid", "mlvid" and "lid". These ids
	/// default to 0 when their keys are missing.
	/// </summary>
	public class MeasureValueException
    {
        /// <summary>
        /// Unique identifier 
        /// </summary>
        [JsonProperty("id")]
        public long MeasureValueExceptionID { get; set; }  = 0;

        /// <summary>
        /// Measure value identifier 
        /// </summary>
        [JsonProperty("mvid")]
        public long MeasureValueID { get; set; }  = 0;

        /// <summary>
        /// Uses the same "mlvid" key that MeasureLimitValueProperty uses for its link to a measure
        /// limit value.
        /// </summary>
        [JsonProperty("mlvid")]
        public int MeasureLimitValueID { get; set; }  = 0;

        /// <summary>
        /// The ID associated with the specific limit 
        /// </summary>
        [JsonProperty("lid")]
        public int LimitID { get; set; }  = 0;

        /// <summary>
        /// Optional, for enumeration limits this is the event attribute segment id 
        /// </summary>
        [JsonProperty("eaid")]
        public int? EventAttributeID { get; set; }  = null;

        /// <summary>
        /// Set ture if the value was and "High" Exception, otherwise Low 
        /// </summary>
        [JsonProperty("h")]
        public bool High { get; set; }

        /// <summary>
        /// Sent separately under "l". Nothing in this class keeps it the inverse of High, so read
        /// both flags.
        /// </summary>
        [JsonProperty("l")]
        public bool Low { get; set; }
    }
}
