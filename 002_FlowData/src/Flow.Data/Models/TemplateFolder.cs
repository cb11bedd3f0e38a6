/*
 * Extends MetricFolder with a nullable Released time and TemplateServerID, keyed r and tsid.
 */
using Newtonsoft.Json;
using System;

namespace Flow.Data.Models {
    public class TemplateFolder : MetricFolder {
        [JsonProperty ("r")]
        public DateTime? Released { get; set; }

        [JsonProperty ("tsid")]
        public int? TemplateServerID { get; set; }
    }
}
