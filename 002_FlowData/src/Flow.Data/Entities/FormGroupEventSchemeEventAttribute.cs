/*
 * Places one event attribute in a form group event scheme under an alias and position. It appears
 * on both sides of attribute filters.
 */
namespace Flow.Data
{
    using System.Collections.Generic;
    
    public partial class FormGroupEventSchemeEventAttribute
    {
        public int FormGroupEventSchemeEventAttributeID { get; set; }
        public int FormGroupEventSchemeID { get; set; }
        public int EventAttributeID { get; set; }
        public string Alias { get; set; }
        public int DisplayOrder { get; set; }
    
        /// <summary>
        /// Filters whose FilterAttribute is this row, so other attributes are filtered by this
        /// one's value.
        /// </summary>
        public virtual ICollection<FormGroupEventSchemeEventAttributeFilter> FormGroupEventSchemeEventAttributeFilterFilterAttributes { get; set; } = new List<FormGroupEventSchemeEventAttributeFilter>();
        /// <summary>
        /// Filters owned by this row through their FormGroupEventSchemeEventAttributeID key.
        /// </summary>
        public virtual ICollection<FormGroupEventSchemeEventAttributeFilter> FormGroupEventSchemeEventAttributeFilterFormGroupEventSchemeEventAttributes { get; set; } = new List<FormGroupEventSchemeEventAttributeFilter>();
        public virtual FormGroupEventScheme FormGroupEventScheme { get; set; }
    }
}
