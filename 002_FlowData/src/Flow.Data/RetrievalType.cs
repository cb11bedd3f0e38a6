/*
 * How a value is obtained: manual entry, retrieval, aggregation, calculation or replication,
 * numbered 1 to 5; Calculation is 4 here but 3 in EventRetrievalType.
 */
namespace Flow.Data
{
    public enum RetrievalType
    {

        [EnumDescription("Manually entered")]
        ManualEntry = 1,

        [EnumDescription("Retrieved")]
        Retrieved = 2,

        [EnumDescription("Aggregated")]
        Aggregation = 3,

        [EnumDescription("Calculated")]
        Calculation = 4,

        [EnumDescription("Replicated")]
        Replicated = 5,
    }

}
