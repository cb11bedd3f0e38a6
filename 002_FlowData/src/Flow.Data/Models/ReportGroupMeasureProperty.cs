/*
 * Holds one property value attached to a report group measure: an optional
 * ReportGroupTemplateMeasureID, a plain int PropertyTypeID, string DataType and Value, a label, a
 * read-only flag and a display order.
 */
using Newtonsoft.Json;

namespace Flow.Data.Models {
    public class ReportGroupMeasureProperty {
        [JsonProperty ("id")]
        public int ReportGroupMeasurePropertyID { get; set; }

        [JsonProperty ("rgmid")]
        public int ReportGroupMeasureID { get; set; }

        [JsonProperty ("rgtmid")]
        public int? ReportGroupTemplateMeasureID { get; set; }

        [JsonProperty ("pid")]
        public int PropertyTypeID { get; set; }

        [JsonProperty ("d")]
        public string DataType { get; set; }

        [JsonProperty ("n")]
        public string Name { get; set; }

        [JsonProperty ("l")]
        public string Label { get; set; }

        [JsonProperty ("v")]
        public string Value { get; set; }

        /// <summary>
        /// The read-only flag uses key "r" here, where Property uses "ro", and DataType uses "d"
        /// rather than "dt", so the two JSON shapes do not match.
        /// </summary>
        [JsonProperty ("r")]
        public bool Readonly { get; set; }

        [JsonProperty ("do")]
        public int DisplayOrder { get; set; }

        public int TemplateServerID { get; set; }
    }
}
