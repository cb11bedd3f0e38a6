/*
 * Places one event scheme inside a form group under an alias and a display position. It controls
 * insert, edit, split and delete rights, comment display and length, freeze settings and a default
 * start time. Attribute, filter and measure rows hang off it.
 */
namespace Flow.Data
{
    using System.Collections.Generic;
    
    public partial class FormGroupEventScheme
    {
        public int FormGroupEventSchemeID { get; set; }
        public int FormGroupID { get; set; }
        /// <summary>
        /// Integer key only; this class has no EventScheme navigation.
        /// </summary>
        public int EventSchemeID { get; set; }
        public string Alias { get; set; }
        public int DisplayOrder { get; set; }
        /// <summary>
        /// Four independent flags; any mix is allowed, since the class sets no rule between them.
        /// </summary>
        public bool AllowInsert { get; set; }
        public bool AllowEdit { get; set; }
        public bool AllowSplit { get; set; }
        public bool AllowDelete { get; set; }
        public int CommentDisplay { get; set; }
        public int CommentLength { get; set; }
        /// <summary>
        /// FreezeInterval and FreezePeriods are plain ints whose units are not set here.
        /// </summary>
        public int FreezeInterval { get; set; }
        public int FreezePeriods { get; set; }
        public int DefaultStartTime { get; set; }
    
        public virtual FormGroup FormGroup { get; set; }
        public virtual ICollection<FormGroupEventSchemeEventAttribute> FormGroupEventSchemeEventAttributes { get; set; } = new List<FormGroupEventSchemeEventAttribute>();
        public virtual ICollection<FormGroupEventSchemeFilter> FormGroupEventSchemeFilters { get; set; } = new List<FormGroupEventSchemeFilter>();
        public virtual ICollection<FormGroupEventSchemeMeasure> FormGroupEventSchemeMeasures { get; set; } = new List<FormGroupEventSchemeMeasure>();
    }
}
