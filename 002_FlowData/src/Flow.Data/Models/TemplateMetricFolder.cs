/*
 * Extends MetricFolder with the same four template members and keys as TemplateMetric, whereas
 * TemplateFolder carries only the first two.
 */
using Newtonsoft.Json;
using System;

namespace Flow.Data.Models {
    public class TemplateMetricFolder : MetricFolder {
        [JsonProperty ("r")]
        public DateTime? Released { get; set; }

        [JsonProperty ("tsid")]
        public int? TemplateServerID { get; set; }

        [JsonProperty ("tstid")]
        public int? TemplateServerTemplateID { get; set; }

        [JsonProperty ("lck")]
        public string Locks { get; set; }
    }
}
