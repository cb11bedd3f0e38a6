using Newtonsoft.Json;

namespace Flow.Data.Models
{

	/// <summary>
	/// Folders form a tree through ParentID, and a root folder has ParentID null. No property has
	/// an initializer, so missing keys leave ints at 0 and Modified at DateTime.MinValue.
	/// MetricFolderTypeID takes its 0 member when "mftid" is absent.
	/// </summary>
	public class MetricFolder
    {
        /// <summary>
        /// Unique System Generated Key 
        /// </summary>
        [JsonProperty("id")]
        public int MetricFolderID { get; set; }

        /// <summary>
        /// Name of the folder 
        /// </summary>
        [JsonProperty("n")]
        public string? Name { get; set; }

        /// <summary>
        /// Indicates the parent index of the root metric folder, this, is empty if current index is a root 
        /// </summary>
        [JsonProperty("pid")]
        public int? ParentID { get; set; }

        /// <summary>
        /// Display order for the Metric Folder 
        /// </summary>
        [JsonProperty("do")]
        public int DisplayOrder { get; set; }

        /// <summary>
        /// Establish a hierarchical association with a Product Output Buffer Location, i.e. Terminal > Berth > Silo  
        /// </summary>
        [JsonProperty("lid")]
        public int? LocationID { get; set; }

        /// <summary>
        /// Folder Label 
        /// </summary>
        [JsonProperty("l")]
        public string? Label { get; set; }

        /// <summary>
        /// Optional, created by Template, version number 
        /// </summary>
        [JsonProperty("tv")]
        public int? TemplateVersion { get; set; }

        /// <summary>
        /// Version no. 
        /// </summary>
        [JsonProperty("v")]
        public int Version { get; set; }

        /// <summary>
        /// Metric Folder TColle (Package, Group, Stage, Cost, Product, etc. ) 
        /// </summary>
        [JsonProperty("mftid")]
        public MetricFolderType MetricFolderTypeID { get; set; }

        /// <summary>
        /// Parent Study Template ID 
        /// </summary>
        [JsonProperty("tid")]
        public int? TemplateID { get; set; }

        /// <summary>
        /// Last modified Date/Time 
        /// </summary>
        [JsonProperty("m")]
        public DateTime Modified { get; set; }
    }
}
