/*
 * Extends Measure with a nullable Released time, a string Definition, two nullable template server
 * IDs and a Locks string, each under a short JSON key.
 */
using Newtonsoft.Json;
using System;

namespace Flow.Data.Models {
    public class TemplateMeasure : Measure {
        [JsonProperty ("r")]
        public DateTime? Released { get; set; }

        [JsonProperty ("df")]
        public string Definition { get; set; }

        [JsonProperty ("tsid")]
        public int? TemplateServerID { get; set; }

        [JsonProperty ("tstid")]
        public int? TemplateServerTemplateID { get; set; }

        [JsonProperty ("lck")]
        public string Locks { get; set; }
    }
}
