/*
 * A named, ordered group inside one form, holding measure rows and event scheme rows.
 */
namespace Flow.Data
{
    using System.Collections.Generic;
    
    public partial class FormGroup
    {
        public int FormGroupID { get; set; }
        public int FormID { get; set; }
        public string Name { get; set; }
        public int DisplayOrder { get; set; }
        public string Label { get; set; }
    
        public virtual Form Form { get; set; }
        /// <summary>
        /// Event schemes shown in this group, each with its own edit flags and filters.
        /// </summary>
        public virtual ICollection<FormGroupEventScheme> FormGroupEventSchemes { get; set; } = new List<FormGroupEventScheme>();
        public virtual ICollection<FormGroupMeasure> FormGroupMeasures { get; set; } = new List<FormGroupMeasure>();
    }
}
