/*
 * Describes a form with a name, title, label, scope and optional folder. It reaches its groups,
 * properties, usage records, log entries, dashboard panels and user links through collections that
 * start as empty lists, so code can add to them without a null check.
 */
namespace Flow.Data
{
    using System;
    using System.Collections.Generic;
    
    public partial class Form
    {
        public int FormID { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// Null when the form is not placed in any folder, and FormFolder is then unset.
        /// </summary>
        public Nullable<int> FormFolderID { get; set; }
        public int DisplayOrder { get; set; }
        /// <summary>
        /// Plain int scope with no enum or navigation behind it here.
        /// </summary>
        public int FormScopeID { get; set; }
        public string Title { get; set; }
        public string Label { get; set; }
        public Nullable<int> MigratedID { get; set; }
    
        public virtual ICollection<DashboardPanel> DashboardPanels { get; set; } = new List<DashboardPanel>();
        public virtual FormFolder FormFolder { get; set; }
        public virtual ICollection<FormGroup> FormGroups { get; set; } = new List<FormGroup>();
        public virtual ICollection<FormProperty> FormProperties { get; set; } = new List<FormProperty>();
        /// <summary>
        /// Usage rows, one per recorded use, each with its own date-time.
        /// </summary>
        public virtual ICollection<FormUsage> FormUsages { get; set; } = new List<FormUsage>();
        public virtual ICollection<LogForm> LogForms { get; set; } = new List<LogForm>();
        public virtual ICollection<UsernameForm> UsernameForms { get; set; } = new List<UsernameForm>();
    }
}
