/*
 * Adds Locks, keyed lck, and an unkeyed TemplateServerID to MeasureLimitInstance.
 */
using Newtonsoft.Json;

namespace Flow.Data.Models {
    public class TemplateMeasureLimitInstance : MeasureLimitInstance {
        [JsonProperty ("lck")]
        public string Locks { get; set; }
        public int TemplateServerID { get; set; }
    }
}
