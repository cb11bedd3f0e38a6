/*
 * Models one column of an enumeration group, which may be bound to an enumeration, together with
 * the chart, ordinal-value and manual-attribute rows that reference it.
 */
using System.Collections.Generic;
using Flow.Data;

namespace Flow.Data
{
    #region EnumerationGroupColumn
    
    public class EnumerationGroupColumn
    {
        #region method
        /// <summary>
        /// Falls back from Name to the linked Enumeration's name and then to an empty string, so it
        /// never returns null. A column with no Name and no loaded Enumeration prints as empty.
        /// </summary>
        public override string ToString()
        {
            return Name ?? Enumeration?.Name ?? "";
        }
        #endregion
        #region Properties
        
        public int EnumerationGroupColumnID { get; set; }
        public int EnumerationGroupID { get; set; }
        public int? EnumerationID { get; set; }
        public string? Name { get; set; }
        public string? Mapping { get; set; }
        public int DisplayOrder { get; set; }

        #endregion
        #region References

        public virtual Enumeration? Enumeration { get; set; }
        public virtual EnumerationGroup EnumerationGroup { get; set; }
        public virtual ICollection<ChartItemDetail> ChartItemDetails { get; set; } = new List<ChartItemDetail>();
        public virtual ICollection<EnumerationGroupOrdinalValue> EnumerationGroupOrdinalValues { get; set; } = new List<EnumerationGroupOrdinalValue>();
        public virtual ICollection<EventAttributeManual> EventAttributeManuals { get; set; } = new List<EventAttributeManual>();
        #endregion
    }
    #endregion
}
