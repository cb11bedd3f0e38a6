using Newtonsoft.Json;

namespace Flow.Data.Models
{
	/// <summary>
	/// Value is a string, not a number, so any numeric use must parse it. MeasureID and
	/// ModelAttributeID have no initializer and default to 0 when their keys are missing.
	/// </summary>
	public class MeasureModelAttribute
    {
        /// <summary>
        /// Unique identifier 
        /// </summary>
        [JsonProperty("id")]
        public int MeasureModelAttributeID { get; set; }

        /// <summary>
        /// Measure identifier 
        /// </summary>
        [JsonProperty("mid")]
        public int MeasureID { get; set; }

        /// <summary>
        /// Model attribute identifier 
        /// </summary>
        [JsonProperty("maid")]
        public int ModelAttributeID { get; set; }

        /// <summary>
        /// Value of Model if valid measure value cannot be found during time period and time period has ended i.e. Measure Value = 123 
        /// </summary>
        [JsonProperty("v")]
        public string Value { get; set; }  = null;

        /// <summary>
        /// Here DisplayOrder is sent under "d", not the "do" key the other models use, so keep it
        /// when aligning classes.
        /// </summary>
        [JsonProperty("d")]
        public int DisplayOrder { get; set; }

        /// <summary>
        /// Template ID 
        /// </summary>
        [JsonProperty("tid")]
        public int? TemplateID { get; set; }  = null;

        /// <summary>
        /// Model attribute name 
        /// </summary>
        [JsonProperty("n")]
        public string? ModelAttributeName { get; set; }  = null;
    }
}
