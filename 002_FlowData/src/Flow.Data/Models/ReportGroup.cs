/*
 * Ties a named, ordered group to a report through ReportID under short JSON keys; TemplateServerID
 * has no attribute, so it is serialized under its own name.
 */
using Newtonsoft.Json;

namespace Flow.Data.Models {
    public class ReportGroup {
        [JsonProperty ("id")]
        public int ReportGroupID { get; set; }

        [JsonProperty ("rid")]
        public int ReportID { get; set; }

        [JsonProperty ("n")]
        public string Name { get; set; }

        [JsonProperty ("do")]
        public int DisplayOrder { get; set; }

        public int TemplateServerID { get; set; }
    }
}
