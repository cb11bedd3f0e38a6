/*
 * Filter on one event attribute of a form group event scheme, with a filter type and a list of
 * values.
 */
namespace Flow.Data
{
    using System.Collections.Generic;
    
    public partial class FormGroupEventSchemeFilter
    {
        public int FormGroupEventSchemeFilterID { get; set; }
        public int FormGroupEventSchemeID { get; set; }
        /// <summary>
        /// Integer key only; no EventAttribute navigation is declared here.
        /// </summary>
        public int EventAttributeID { get; set; }
        public EventFormFilterType EventFormFilterTypeID { get; set; }
    
        public virtual ICollection<FormGroupEventSchemeFilterValue> FormGroupEventSchemeFilterValues { get; set; } = new List<FormGroupEventSchemeFilterValue>();
        public virtual FormGroupEventScheme FormGroupEventScheme { get; set; }
    }
}
