/*
 * Adds a TemplateServerID with no JSON key of its own to MeasureProperty.
 */
namespace Flow.Data.Models {
    public class TemplateMeasureProperty : MeasureProperty {
        public int TemplateServerID { get; set; }
    }
}
