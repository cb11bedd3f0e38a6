/*
 * Filter on a form event attribute. It may point at an enumeration group, its columns and a second
 * attribute it depends on, and it has a filter type and a list of values.
 */
namespace Flow.Data
{
    using System;
    using System.Collections.Generic;
    
    public partial class FormGroupEventSchemeEventAttributeFilter
    {
        public int FormGroupEventSchemeEventAttributeFilterID { get; set; }
        public int FormGroupEventSchemeEventAttributeID { get; set; }
        public Nullable<int> EnumerationGroupID { get; set; }
        public Nullable<int> EnumerationGroupColumnID { get; set; }
        /// <summary>
        /// Nullable, like the two keys around it, so a filter can use any subset of these
        /// references.
        /// </summary>
        public Nullable<int> FilterEnumerationGroupColumnID { get; set; }
        /// <summary>
        /// Key for FilterAttribute; both this and FormGroupEventSchemeEventAttributeID point at the
        /// same entity type, hence the two collections on that class.
        /// </summary>
        public Nullable<int> FilterAttributeID { get; set; }
        public EventFormFilterType EventFormFilterTypeID { get; set; }
    
        public virtual ICollection<FormGroupEventSchemeEventAttributeFilterValue> FormGroupEventSchemeEventAttributeFilterValues { get; set; } = new List<FormGroupEventSchemeEventAttributeFilterValue>();
        public virtual FormGroupEventSchemeEventAttribute FilterAttribute { get; set; }
        public virtual FormGroupEventSchemeEventAttribute FormGroupEventSchemeEventAttribute { get; set; }
    }
}
