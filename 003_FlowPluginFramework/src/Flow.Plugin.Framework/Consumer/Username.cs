/*
 * A user record with an ID, a name, a type ID and attached properties.
 */
namespace Flow.Plugin.Consumer
{
    public class Username
    {
        public int UsernameID { get; set; }
        public string Name { get; set; }
        public int TypeID { get; set; }
        public Property[] Properties { get; set; }
    }
}
