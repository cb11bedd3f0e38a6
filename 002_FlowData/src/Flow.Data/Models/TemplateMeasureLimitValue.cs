/*
 * Adds a TemplateServerID with no JSON key of its own to MeasureLimitValue.
 */
namespace Flow.Data.Models {
    public class TemplateMeasureLimitValue : MeasureLimitValue {
        public int TemplateServerID { get; set; }
    }
}
