/*
 * Stores one model attribute value for an entity, which is identified by the pair EntityTypeID and
 * EntityID. A row can nest under another row of the same type through ParentID.
 */
using System.Collections.Generic;

namespace Flow.Data
{
    public class EntityModelAttribute
    {
        public EntityModelAttribute()
        {
            // The class overrides no equality, so this HashSet compares by reference. Adding the
            // same child object twice keeps only one copy, where a List would keep both.
            InverseParent = new HashSet<EntityModelAttribute>();
        }

        public int EntityModelAttributeID { get; set; }
        public EntityType EntityTypeID { get; set; } = default!;
        public int EntityID { get; set; } = default!;
        public int ModelAttributeID { get; set; } = default!;
        public string? Value { get; set; }
        public int DisplayOrder { get; set; }
        public int? ParentID { get; set; } = default!;
        public int? TemplateID { get; set; }
        public string? Locks { get; set; }

        public ModelAttribute ModelAttribute { get; set; } = default!;
        public EntityModelAttribute? Parent { get; set; }
        public ICollection<EntityModelAttribute> InverseParent { get; set; }
    }
}
