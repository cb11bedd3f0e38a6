/*
 * Describes an engine type with a name, description, label and display order. It belongs to one
 * Package through PackageID and lists the Engine rows of this type.
 */
using System.Collections.Generic;

namespace Flow.Data
{
    public class EngineType
    {
        public int EngineTypeID { get; set; }
        public string? Name { get; set; }
        public string? Description { get; set; }
        public int PackageID { get; set; } = default!;
        public int DisplayOrder { get; set; }
        public string? Label { get; set; }

        public virtual Package Package { get; set; } = default!;
        public virtual ICollection<Engine> Engines { get; set; } = new List<Engine>();
    }
}
