/*
 * Holds a report folder's ID, name, label, display order and nullable ParentID under short JSON
 * keys; TemplateServerID has no attribute and keeps its own name.
 */
using Newtonsoft.Json;

namespace Flow.Data.Models {
    public class ReportFolder {
        [JsonProperty ("id")]
        public int ReportFolderID { get; set; }

        [JsonProperty ("n")]
        public string Name { get; set; }

        [JsonProperty ("pid")]
        public int? ParentID { get; set; }

        [JsonProperty ("do")]
        public int DisplayOrder { get; set; }

        [JsonProperty ("l")]
        public string Label { get; set; }

        public int TemplateServerID { get; set; }
    }
}
