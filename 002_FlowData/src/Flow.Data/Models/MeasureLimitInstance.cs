using Newtonsoft.Json;
using System.Collections.Generic;

namespace Flow.Data.Models
{
	/// <summary>
	/// JSON form of a limit instance. Every ID is nullable here, unlike the entity, so a payload
	/// may omit any of them. DateTime is also nullable, while the entity's is required.
	/// UseAttributeLimits is false when "al" is absent.
	/// </summary>
	public class MeasureLimitInstance
    {
        /// <summary>
        /// Unique identifier 
        /// </summary>
        [JsonProperty("id")]
        public int? MeasureLimitInstanceID { get; set; }  = null;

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
        /// The Date/Time of the Limit Instance if it has changed since its creation 
        /// </summary>
        [JsonProperty("dt")]
        public DateTime? DateTime { get; set; }  = null;

        /// <summary>
        /// Low Value 
        /// </summary>
        [JsonProperty("l")]
        public string? Low { get; set; }  = null;

        /// <summary>
        /// High Value 
        /// </summary>
        [JsonProperty("h")]
        public string? High { get; set; }  = null;

        /// <summary>
        /// Use Attribute Limits containing machine/craft specific data instead of the limits set against the instance 
        /// </summary>
        [JsonProperty("al")]
        public bool UseAttributeLimits { get; set; }

        /// <summary>
        /// Template ID 
        /// </summary>
        [JsonProperty("tid")]
        public int? TemplateID { get; set; }  = null;

        /// <summary>
        /// Nested limit values travel under "vals". This is null, not empty, when the payload omits
        /// them, so check before enumerating.
        /// </summary>
        [JsonProperty("vals")]
        public IEnumerable<MeasureLimitValue>? MeasureLimitValues { get; set; }  = null;
    }
}
