using Newtonsoft.Json;

namespace Flow.Data.Models
{
	/// <summary>
	/// Serialized with Newtonsoft.Json under the short keys in each JsonProperty attribute, so
	/// renaming a C# property keeps the wire format while changing a key breaks existing payloads.
	/// TemplateServerID has no attribute and travels under its own name "TemplateServerID".
	/// Properties without an initializer, such as DisplayOrder and Modified, take the type default
	/// (0, DateTime.MinValue) when their key is missing.
	/// </summary>
	public class Function
    {
        /// <summary>
        /// Unique identifier 
        /// </summary>
        [JsonProperty("id")]
        public int FunctionID { get; set; }  = 0;

        /// <summary>
        /// Display Name of Function 
        /// </summary>
        [JsonProperty("n")]
        public string? Name { get; set; }  = null;

        /// <summary>
        /// Definition of the Process Function (Depricated Only for Conversion) 
        /// </summary>
        [JsonProperty("df")]
        public string? Definition { get; set; }  = null;

        /// <summary>
        /// Manual Display order assigned to Process Functions 
        /// </summary>
        [JsonProperty("do")]
        public int DisplayOrder { get; set; }

        /// <summary>
        /// Description of Function, not displayed on live Flow.Metrics - maintenanced only description 
        /// </summary>
        [JsonProperty("ds")]
        public string? Description { get; set; }  = null;

        /// <summary>
        /// Status of function based on Review Process, Only 'Released' Functions will display live on Flow.Metrics 
        /// </summary>
        [JsonProperty("s")]
        public int Status { get; set; }  = 0;

        /// <summary>
        /// Label to display in Function 
        /// </summary>
        [JsonProperty("l")]
        public string? Label { get; set; }  = null;

        /// <summary>
        /// Date that the function was reviewed and released 
        /// </summary>
        [JsonProperty("r")]
        public DateTime? Released { get; set; }  = null;

        /// <summary>
        /// Last Modified Date of the Function 
        /// </summary>
        [JsonProperty("m")]
        public DateTime Modified { get; set; }

        /// <summary>
        /// Study Template ID of Metric's Function 
        /// </summary>
        [JsonProperty("v")]
        public int Version { get; set; }  = 0;

        /// <summary>
        /// Template Server ID, used if all study templates are stored in the same database 
        /// </summary>
        public int TemplateServerID { get; set; }  = 0;
    }
}
