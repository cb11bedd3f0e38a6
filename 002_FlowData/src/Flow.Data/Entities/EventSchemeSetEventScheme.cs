/*
 * Join row that puts one event scheme into one event scheme set; the two integer keys back the
 * EventScheme and EventSchemeSet navigations.
 */
namespace Flow.Data
{
    using System;
    
    public partial class EventSchemeSetEventScheme
    {
        public int EventSchemeSetEventSchemeID { get; set; }
        public int EventSchemeSetID { get; set; }
        public int EventSchemeID { get; set; }
        public Nullable<int> TemplateID { get; set; }
        public string Locks { get; set; }
    
        public virtual EventScheme EventScheme { get; set; }
        public virtual EventSchemeSet EventSchemeSet { get; set; }
    }
}
