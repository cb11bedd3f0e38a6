/*
 * Records that an EventAttributeCalculation uses another EventAttribute, identified by
 * DependantEventAttributeID, with an Offset qualified by OffsetTypeID.
 */
namespace Flow.Data
{
    public class EventAttributeCalculationDependancy
    {
        public int EventAttributeCalculationDependancyID { get; set; }
        public int EventAttributeCalculationID { get; set; }
        public int DependantEventAttributeID { get; set; }
        /// <summary>
        /// default! on an enum yields the enum's zero value.
        /// </summary>
        public OffsetType OffsetTypeID { get; set; } = default!;
        public int Offset { get; set; }
        public int? TemplateID { get; set; }
        public string? Locks { get; set; }

        public virtual EventAttribute DependantEventAttribute { get; set; } = default!;
        public virtual EventAttributeCalculation EventAttributeCalculation { get; set; } = default!;
    }
}
