/*
 * Join row placing one user in one group.
 */
namespace Flow.Data
{
    public partial class GroupsUsername
    {
        public int GroupsUsernameID { get; set; }
        public int GroupID { get; set; }
        public int UsernameID { get; set; }

        public virtual Group Group { get; set; }
        public virtual Username Username { get; set; }
    }
}
