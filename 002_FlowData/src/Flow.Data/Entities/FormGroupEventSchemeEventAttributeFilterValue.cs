/*
 * One value in an attribute filter, given as an enumeration ordinal or as text.
 */
namespace Flow.Data
{
    using System;
    
    public partial class FormGroupEventSchemeEventAttributeFilterValue
    {
        public int FormGroupEventSchemeEventAttributeFilterValueID { get; set; }
        public int FormGroupEventSchemeEventAttributeFilterID { get; set; }
        /// <summary>
        /// Nullable; Value carries the text form when no ordinal is used.
        /// </summary>
        public Nullable<int> EnumerationOrdinalID { get; set; }
        public string Value { get; set; }
    
        public virtual FormGroupEventSchemeEventAttributeFilter FormGroupEventSchemeEventAttributeFilter { get; set; }
    }
}
