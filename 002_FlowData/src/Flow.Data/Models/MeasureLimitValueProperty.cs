using Newtonsoft.Json;

namespace Flow.Data.Models
{
	/// <summary>
	/// Value is held as text, and DataType names the .NET type to read it as, for example
	/// System.Double. The keys differ from MeasureProperty: here the property type is "pid" and the
	/// data type is "d", where MeasureProperty uses "p" and "dt". Mapping code shared between the
	/// two must not assume the same keys.
	/// </summary>
	public class MeasureLimitValueProperty
    {
        /// <summary>
        /// Unique identifier 
        /// </summary>
        [JsonProperty("id")]
        public int MeasureLimitValuePropertyID { get; set; }  = 0;

        /// <summary>
        /// Measure Limit identifier 
        /// </summary>
        [JsonProperty("mlvid")]
        public int MeasureLimitValueID { get; set; }  = 0;

        /// <summary>
        /// Property Type Identifier 
        /// </summary>
        [JsonProperty("pid")]
        public PropertyType PropertyTypeID { get; set; }

        /// <summary>
        /// .Net Core Data Type of Property e.g. System.Double 
        /// </summary>
        [JsonProperty("d")]
        public string DataType { get; set; }

        /// <summary>
        /// Property Name 
        /// </summary>
        [JsonProperty("n")]
        public string Name { get; set; }

        /// <summary>
        /// Property Label 
        /// </summary>
        [JsonProperty("l")]
        public string? Label { get; set; }  = null;

        /// <summary>
        /// Property Value 
        /// </summary>
        [JsonProperty("v")]
        public string? Value { get; set; }  = null;

        /// <summary>
        /// Property Read Only 
        /// </summary>
        [JsonProperty("r")]
        public bool Readonly { get; set; }  = false;

        /// <summary>
        /// Property display order 
        /// </summary>
        [JsonProperty("do")]
        public int DisplayOrder { get; set; }
    }
}
