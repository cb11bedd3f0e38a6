using Newtonsoft.Json;

namespace Flow.Data.Models
{
	/// <summary>
	/// JSON form of a calculation dependency. DependantID corresponds to the entity's
	/// DependantMeasureID and travels as "dmid". UsesSlices and Locks from the entity are not
	/// carried, so payloads cannot set them.
	/// </summary>
	public class MeasureCalculationDependancy
    {
        /// <summary>
        /// Unique identifier 
        /// </summary>
        [JsonProperty("id")]
        public int MeasureCalculationDependancyID { get; set; }  = 0;

        /// <summary>
        /// Measure Calculation identifier 
        /// </summary>
        [JsonProperty("mcid")]
        public int MeasureCalculationID { get; set; }  = 0;

        /// <summary>
        /// Dependant measure identifier 
        /// </summary>
        [JsonProperty("dmid")]
        public int DependantID { get; set; }  = 0;

        /// <summary>
        /// Relative Time Period. 0 means same time period while > 1 , indicates relative time back, i.e. 1 indicates 1 time period back, 2 indicates 2 time period back, etc. 
        /// </summary>
        [JsonProperty("rtp")]
        public int RelativeTimePeriod { get; set; }  = 0;

        /// <summary>
        /// The nth time period to step back too, where 0 means end if reaching back several time periods, 1 = start, n = nth. this calculated from RelativeTimePeriod 
        /// </summary>
        [JsonProperty("rtps")]
        public int? RelativeTimePeriodStart { get; set; }  = null;

        /// <summary>
        /// Template ID 
        /// </summary>
        [JsonProperty("tid")]
        public int? TemplateID { get; set; }  = null;
    }
}
