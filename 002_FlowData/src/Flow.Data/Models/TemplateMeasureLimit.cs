/*
 * Adds Locks, keyed lck, and an unkeyed TemplateServerID to MeasureLimit.
 */
using Newtonsoft.Json;

namespace Flow.Data.Models {
    public class TemplateMeasureLimit : MeasureLimit {
        [JsonProperty ("lck")]
        public string Locks { get; set; }
        public int TemplateServerID { get; set; }
    }
}
