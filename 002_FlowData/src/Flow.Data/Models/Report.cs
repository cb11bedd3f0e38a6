/*
 * Describes a report: its ID, name, description, title and link, an optional folder ID, plain int
 * type, time scheme, interval type and scope IDs, and a display order, each read and written under
 * a short JSON key.
 */
using Newtonsoft.Json;

namespace Flow.Data.Models {
    public class Report {
        [JsonProperty ("id")]
        public int ReportID { get; set; }

        [JsonProperty ("n")]
        public string Name { get; set; }

        [JsonProperty ("d")]
        public string Description { get; set; }

        /// <summary>
        /// Nullable, so the JSON may carry null here; the other IDs are plain ints and read as 0
        /// when their key is absent.
        /// </summary>
        [JsonProperty ("rfid")]
        public int? ReportFolderID { get; set; }

        [JsonProperty ("rtid")]
        public int ReportTypeID { get; set; }

        [JsonProperty ("tsid")]
        public int TimeSchemeID { get; set; }

        [JsonProperty ("itid")]
        public int IntervalTypeID { get; set; }

        [JsonProperty ("lk")]
        public string Link { get; set; }

        [JsonProperty ("do")]
        public int DisplayOrder { get; set; }

        [JsonProperty ("rsid")]
        public int ReportScopeID { get; set; }

        [JsonProperty ("t")]
        public string Title { get; set; }

        /// <summary>
        /// With no JsonProperty attribute, Newtonsoft by default writes and reads this under its
        /// own name, TemplateServerID.
        /// </summary>
        public int TemplateServerID { get; set; }
    }
}
