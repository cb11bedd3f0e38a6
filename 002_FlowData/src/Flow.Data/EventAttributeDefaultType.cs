/*
 * Names four ways an event attribute default is set; only EnumerationGroup carries a display
 * label.
 */
namespace Flow.Data
{
    public enum EventAttributeDefaultType
    {
        Value = 1,
        Previous = 2,
        Enumeration = 3,
        [EnumDescription("EnumerationGroup")] EnumerationGroup = 4,
    }
}
