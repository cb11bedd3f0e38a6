/*
 * Adds a TemplateServerID with no JSON key of its own to MeasureLimitValueProperty.
 */
namespace Flow.Data.Models {
    public class TemplateMeasureLimitValueProperty : MeasureLimitValueProperty {
        public int TemplateServerID { get; set; }
    }
}
