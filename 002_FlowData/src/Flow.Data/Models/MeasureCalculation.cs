using Newtonsoft.Json;

namespace Flow.Data.Models
{
	/// <summary>
	/// JSON form of a measure calculation. Calculation and Comment are non-nullable strings
	/// initialised to null, so they stay null when the payload omits them. Status reads 0 when "s"
	/// is absent. ParentID and Locks from the entity are not carried.
	/// </summary>
	public class MeasureCalculation
    {
        /// <summary>
        /// Unique identifier 
        /// </summary>
        [JsonProperty("id")]
        public int MeasureCalculationID { get; set; }  = 0;

        /// <summary>
        /// Measure identifier 
        /// </summary>
        [JsonProperty("mid")]
        public int MeasureID { get; set; }  = 0;

        /// <summary>
        /// Date each Calculation Came into effect 
        /// </summary>
        [JsonProperty("d")]
        public DateTime DateTime { get; set; }

        /// <summary>
        /// Text based calculation i.e. PO:M10202 + PO:M10203 
        /// </summary>
        [JsonProperty("cn")]
        public string Calculation { get; set; }  = null;

        /// <summary>
        /// Where to store Calculation for review if the calculation is still being refined 
        /// </summary>
        [JsonProperty("s")]
        public int Status { get; set; }

        /// <summary>
        /// Enter a comment into the Calculation Timeline 
        /// </summary>
        [JsonProperty("ct")]
        public string Comment { get; set; }  = null;

        /// <summary>
        /// Template ID 
        /// </summary>
        [JsonProperty("tid")]
        public int? TemplateID { get; set; }  = null;
    }
}
