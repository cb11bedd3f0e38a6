/*
 * Adds Locks, keyed lck, and an unkeyed TemplateServerID to MeasureManual.
 */
using Newtonsoft.Json;

namespace Flow.Data.Models {
    public class TemplateMeasureManual : MeasureManual {
        [JsonProperty ("lck")]
        public string Locks { get; set; }
        public int TemplateServerID { get; set; }
    }
}
