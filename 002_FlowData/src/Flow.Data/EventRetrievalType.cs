/*
 * Records how an event is obtained: manual entry, retrieval (labelled as from Segments) or
 * calculation.
 */
namespace Flow.Data
{
    public enum EventRetrievalType
    {
        [EnumDescription("Manually entered")]
        ManualEntry = 1,

        [EnumDescription("Retrieved from Segments")]
        Connection = 2,

        [EnumDescription("Calculated")]
        Calculation = 3,
    }
    
}
