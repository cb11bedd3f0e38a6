/*
 * Fills one cell of an enumeration group. For row EnumerationGroupOrdinalID and column
 * EnumerationGroupColumnID, it picks the EnumerationOrdinal identified by EnumerationOrdinalID,
 * and all three keys are required.
 */
namespace Flow.Data
{
    public class EnumerationGroupOrdinalValue
    {
        public int EnumerationGroupOrdinalValueID { get; set; }
        public int EnumerationGroupOrdinalID { get; set; }
        public int EnumerationGroupColumnID { get; set; }
        public int EnumerationOrdinalID { get; set; }

        public virtual EnumerationGroupColumn EnumerationGroupColumn { get; set; } = default!;
        public virtual EnumerationGroupOrdinal EnumerationGroupOrdinal { get; set; } = default!;
        public virtual EnumerationOrdinal EnumerationOrdinal { get; set; } = default!;
    }
}
