/*
 * A folder of functions that nests through ParentID.
 */
namespace Flow.Data
{
    using System;
    using System.Collections.Generic;
    
    public partial class FunctionFolder
    {
        public int FunctionFolderID { get; set; }
        public string Name { get; set; }
        public Nullable<int> ParentID { get; set; }
        public int DisplayOrder { get; set; }
        public string Label { get; set; }

        public virtual ICollection<Function> Functions { get; set; } = new List<Function>();
        /// <summary>
        /// Child folders whose ParentID names this folder; Parent is unset for a top-level folder.
        /// </summary>
        public virtual ICollection<FunctionFolder> InverseParent { get; set; } = new List<FunctionFolder>();
        public virtual FunctionFolder Parent { get; set; }
    }
}
