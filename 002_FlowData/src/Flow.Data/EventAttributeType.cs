/*
 * Two attribute kinds, Value and Enumeration, stored as the numbers 1 and 2.
 */
namespace Flow.Data
{
    public enum EventAttributeType
    {
        Value = 1,
        Enumeration = 2,
    }
}
