using Newtonsoft.Json;

namespace Flow.Data.Models
{
	/// <summary>
	/// Longitude ("long") and Latitude ("lat") are nullable, so a metric without a map position
	/// carries both as null. MetricTypeID is a non-nullable enum and is 0 when "mtid" is missing.
	/// "v" is Version and "tv" is TemplateVersion; they are separate fields.
	/// </summary>
	public class Metric
    {
        /// <summary>
        /// Unique system generated identifier for the row 
        /// </summary>
        [JsonProperty("id")]
        public int MetricID { get; set; }  = 0;

        /// <summary>
        /// Identifier of the folder that this metric belongs to 
        /// </summary>
        [JsonProperty("fid")]
        public int? FolderID { get; set; }  = null;

        /// <summary>
        /// Entity name of the metric 
        /// </summary>
        [JsonProperty("n")]
        public string Name { get; set; }  = null;

        /// <summary>
        /// Longitude position to display the metric on the map 
        /// </summary>
        [JsonProperty("long")]
        public double? Longitude { get; set; }  = null;

        /// <summary>
        /// Latitude position to display the metric on the map 
        /// </summary>
        [JsonProperty("lat")]
        public double? Latitude { get; set; }  = null;

        /// <summary>
        /// Number specifying what order the metric is displayed in Flow.Metrics 
        /// </summary>
        [JsonProperty("do")]
        public int DisplayOrder { get; set; }

        /// <summary>
        /// Label to display instead of metric name on Flow.Metrics 
        /// </summary>
        [JsonProperty("l")]
        public string? Label { get; set; }  = null;

        /// <summary>
        /// Study Template Version Number created 
        /// </summary>
        [JsonProperty("tv")]
        public int? TemplateVersion { get; set; }  = null;

        /// <summary>
        /// Version of metric created 
        /// </summary>
        [JsonProperty("v")]
        public int Version { get; set; }

        /// <summary>
        /// Metric TColle of the metric (Parent, Study) 
        /// </summary>
        [JsonProperty("mtid")]
        public MetricType MetricTypeID { get; set; }

        /// <summary>
        /// Parent Study Template ID 
        /// </summary>
        [JsonProperty("tid")]
        public int? TemplateID { get; set; }  = null;

        /// <summary>
        /// Date and time the metric was last modified 
        /// </summary>
        [JsonProperty("m")]
        public DateTime Modified { get; set; }
    }
}
