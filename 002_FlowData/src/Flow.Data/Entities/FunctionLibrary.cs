/*
 * A named function library that belongs to one package and has a display position.
 */
namespace Flow.Data
{
    public partial class FunctionLibrary
    {
        public int FunctionLibraryID { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public int PackageID { get; set; }
        public int DisplayOrder { get; set; }
        public string Label { get; set; }

        public virtual Package Package { get; set; }
    }
}
