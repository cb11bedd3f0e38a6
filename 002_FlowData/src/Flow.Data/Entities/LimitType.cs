/*
 * A named limit type that belongs to a package and lists the limits of that type.
 */
namespace Flow.Data
{
    using System.Collections.Generic;
    
    public partial class LimitType
    {
        public int LimitTypeID { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public int PackageID { get; set; }
        public int DisplayOrder { get; set; }
        public string Label { get; set; }
    
        public virtual ICollection<Limit> Limits { get; set; } = new List<Limit>();
        public virtual Package Package { get; set; }
    }
}
