/*
 * A folder of forms that nests through ParentID, and that is linked to groups through
 * FormFolderGroup rows.
 */
namespace Flow.Data
{
    using System;
    using System.Collections.Generic;
    
    public partial class FormFolder
    {
        public int FormFolderID { get; set; }
        public string Name { get; set; }
        public Nullable<int> ParentID { get; set; }
        public int DisplayOrder { get; set; }
        public string Label { get; set; }
        public Nullable<int> MigratedID { get; set; }
    
        public virtual ICollection<FormFolderGroup> FormFolderGroups { get; set; } = new List<FormFolderGroup>();
        public virtual ICollection<Form> Forms { get; set; } = new List<Form>();
        /// <summary>
        /// Child folders whose ParentID names this folder; Parent is the reverse side, unset when
        /// ParentID is null.
        /// </summary>
        public virtual ICollection<FormFolder> InverseParent { get; set; } = new List<FormFolder>();
        public virtual FormFolder Parent { get; set; }
    }
}
