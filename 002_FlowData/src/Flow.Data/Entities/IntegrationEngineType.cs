/*
 * A named engine type that belongs to a package and lists the engines built on it.
 */
namespace Flow.Data
{
    using System.Collections.Generic;
    
    public partial class IntegrationEngineType
    {
        public int IntegrationEngineTypeID { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public int PackageID { get; set; }
        public int DisplayOrder { get; set; }
        public string Label { get; set; }

        public virtual ICollection<IntegrationEngine> IntegrationEngines { get; set; } = new List<IntegrationEngine>();
        public virtual Package Package { get; set; }
    }
}
