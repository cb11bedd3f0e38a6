/*
 * Holds one property of a report, tied by ReportID, with the same members and JSON keys as
 * ReportGroupProperty apart from the owning ID.
 */
using Newtonsoft.Json;

namespace Flow.Data.Models {
    public class ReportProperty {
        [JsonProperty ("id")]
        public int ReportPropertyID { get; set; }

        [JsonProperty ("rid")]
        public int ReportID { get; set; }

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

        [JsonProperty ("r")]
        public bool Readonly { get; set; }

        [JsonProperty ("do")]
        public int DisplayOrder { get; set; }

        /// <summary>
        /// This has no attribute, so Newtonsoft uses the name TemplateServerID by default.
        /// </summary>
        public int TemplateServerID { get; set; }
    }
}
