/*
 * Tells model event schemes (1) apart from template event schemes (2).
 */
namespace Flow.Data
{
    public enum EventSchemeType
    {
        ModelEventScheme = 1,
        TemplateEventScheme = 2,
    }
}
