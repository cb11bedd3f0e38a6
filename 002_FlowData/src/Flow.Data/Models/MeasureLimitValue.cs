using Newtonsoft.Json;

namespace Flow.Data.Models
{
	/// <summary>
	/// JSON form of a limit value. It adds resolved High, Low and Target as doubles plus formatted
	/// strings, none of which the entity stores. Here High precedes Low, and the keys "h" and "l"
	/// match those in MeasureLimitInstance.
	/// </summary>
	public class MeasureLimitValue
    {
        /// <summary>
        /// Unique identifier 
        /// </summary>
        [JsonProperty("id")]
        public int? MeasureLimitValueID { get; set; }  = null;

        /// <summary>
        /// Measure Limit instnace identifier 
        /// </summary>
        [JsonProperty("mlinid")]
        public int MeasureLimitInstanceID { get; set; }  = 0;

        /// <summary>
        /// Event attribute segment identifier 
        /// </summary>
        [JsonProperty("easid")]
        public int? EventAttributeSegmentID { get; set; }  = null;

        /// <summary>
        /// Enumeration ordinal of the selected segment if in enumeration 
        /// </summary>
        [JsonProperty("eoid")]
        public int? EnumerationOrdinalID { get; set; }  = null;

        /// <summary>
        /// Measure Limit identifier 
        /// </summary>
        [JsonProperty("mlid")]
        public int? MeasureLimitID { get; set; }  = null;

        /// <summary>
        /// Measure Limit idendifier 
        /// </summary>
        [JsonProperty("lid")]
        public int? LimitID { get; set; }  = null;

        /// <summary>
        /// Used together with AttributeValue ("av"). Both are optional and default to null.
        /// </summary>
        [JsonProperty("eaid")]
        public int? EventAttributeID { get; set; }  = null;

        /// <summary>
        /// Attribute value. Time schemes and values are optional if using exact values 
        /// </summary>
        [JsonProperty("av")]
        public string? AttributeValue { get; set; }  = null;

        /// <summary>
        /// Time of the measurement used for a direct lookup limit 
        /// </summary>
        [JsonProperty("ts")]
        public DateTime? TimeStamp { get; set; }  = null;

        /// <summary>
        /// High Value 
        /// </summary>
        [JsonProperty("h")]
        public double? High { get; set; }  = null;

        /// <summary>
        /// Low Value 
        /// </summary>
        [JsonProperty("l")]
        public double? Low { get; set; }  = null;

        /// <summary>
        /// Target Value 
        /// </summary>
        [JsonProperty("t")]
        public double? Target { get; set; }  = null;

        /// <summary>
        /// Formatted High Value 
        /// </summary>
        [JsonProperty("fh")]
        public string? FormattedHigh { get; set; }  = null;

        /// <summary>
        /// Formatted Low Value 
        /// </summary>
        [JsonProperty("fl")]
        public string? FormattedLow { get; set; }  = null;

        /// <summary>
        /// Formatted Target Value 
        /// </summary>
        [JsonProperty("ft")]
        public string? FormattedTarget { get; set; }  = null;

        /// <summary>
        /// HighMeasureID, LowMeasureID and TargetMeasureID are separate from the High, Low and
        /// Target numbers. All three default to null.
        /// </summary>
        [JsonProperty("hm")]
        public int? HighMeasureID { get; set; }  = null;

        [JsonProperty("lm")]
        public int? LowMeasureID { get; set; }  = null;

        [JsonProperty("tm")]
        public int? TargetMeasureID { get; set; }  = null;
    }
}
