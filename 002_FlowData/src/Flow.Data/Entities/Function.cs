/*
 * A named function that holds its definition text, with a folder, an integer status, an optional
 * template server link and lifecycle dates. It carries a version counter.
 */
namespace Flow.Data
{
    using System;
    
    public partial class Function
    {
        public int FunctionID { get; set; }
        public string Name { get; set; }
        public string Definition { get; set; }
        public int DisplayOrder { get; set; }
        public string Description { get; set; }
        public Nullable<int> FunctionFolderID { get; set; }
        public int Status { get; set; }
        public string Label { get; set; }
        public Nullable<int> TemplateServerID { get; set; }
        public Nullable<int> TemplateServerTemplateID { get; set; }
        /// <summary>
        /// Nullable dates: null means not released, or not deleted for Deleted below, while
        /// Modified is always present.
        /// </summary>
        public Nullable<System.DateTime> Released { get; set; }
        public System.DateTime Modified { get; set; }
        public Nullable<System.DateTime> Deleted { get; set; }
        /// <summary>
        /// Plain int counter; nothing in this class increments it.
        /// </summary>
        public int Version { get; set; }
    
        public virtual FunctionFolder FunctionFolder { get; set; }
        public virtual TemplateServer TemplateServer { get; set; }
    }
}
