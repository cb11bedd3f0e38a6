/*
 * Holds one property of a report group, tied by ReportGroupID, with a plain int PropertyTypeID,
 * string DataType and Value, a label, a read-only flag and a display order under short keys.
 */
using Newtonsoft.Json;

namespace Flow.Data.Models {
    public class ReportGroupProperty {
        [JsonProperty ("id")]
        public int ReportGroupPropertyID { get; set; }

        [JsonProperty ("rgid")]
        public int ReportGroupID { get; set; }

        [JsonProperty ("pid")]
        public int PropertyTypeID { get; set; }

        [JsonProperty ("d")]
        public string DataType { get; set; }

        [JsonProperty ("n")]
        public string Name { get; set; }

        [JsonProperty ("l")]
        public string Label { get; set; }

        /// <summary>
        /// Value stays a string regardless of DataType, and this class does no conversion.
        /// </summary>
        [JsonProperty ("v")]
        public string Value { get; set; }

        [JsonProperty ("r")]
        public bool Readonly { get; set; }

        [JsonProperty ("do")]
        public int DisplayOrder { get; set; }

        public int TemplateServerID { get; set; }
    }
}
