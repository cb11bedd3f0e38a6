/*
 * One value of a form group event scheme filter, as an optional enumeration ordinal or as text.
 */
namespace Flow.Data
{
    using System;
    
    public partial class FormGroupEventSchemeFilterValue
    {
        public int FormGroupEventSchemeFilterValueID { get; set; }
        public int FormGroupEventSchemeFilterID { get; set; }
        public Nullable<int> EnumerationOrdinalID { get; set; }
        public string Value { get; set; }
    
        public virtual FormGroupEventSchemeFilter FormGroupEventSchemeFilter { get; set; }
    }
}
