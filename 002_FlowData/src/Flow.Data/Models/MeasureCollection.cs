using Newtonsoft.Json;

namespace Flow.Data.Models
{
	/// <summary>
	/// Carries MeasureID, whereas the entity is tied to a calculation through MeasureCalculationID.
	/// There are no initialisers, so Expression is null and Status is 0 when their keys are absent.
	/// </summary>
	public class MeasureCollection
    {
        /// <summary>
        /// Unique identifier 
        /// </summary>
        [JsonProperty("id")]
        public int MeasureCollectionID { get; set; }

        /// <summary>
        /// Measure identifier 
        /// </summary>
        [JsonProperty("mid")]
        public int MeasureID { get; set; }

        /// <summary>
        /// Text based Collection i.e. PO:M10202 + PO:M10203 
        /// </summary>
        [JsonProperty("ex")]
        public string Expression { get; set; }

        /// <summary>
        /// Where to store Collection for review if the Collection is still being refined 
        /// </summary>
        [JsonProperty("s")]
        public int Status { get; set; }

        /// <summary>
        /// Template ID 
        /// </summary>
        [JsonProperty("tid")]
        public int? TemplateID { get; set; }
    }
}
