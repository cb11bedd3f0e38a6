/*
 * Join row granting one group access to one form folder through its two keys.
 */
namespace Flow.Data
{
    public partial class FormFolderGroup
    {
        public int FormFolderGroupID { get; set; }
        public int GroupID { get; set; }
        public int FormFolderID { get; set; }
    
        public virtual FormFolder FormFolder { get; set; }
        public virtual Group Group { get; set; }
    }
}
