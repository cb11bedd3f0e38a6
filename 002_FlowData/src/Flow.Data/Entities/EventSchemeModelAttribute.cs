/*
 * Stores one model attribute value for an EventScheme, with display order, template and lock
 * fields, and an Inherited flag. EntityModelAttribute keeps the same kind of value for entities in
 * general.
 */
namespace Flow.Data
{
    public class EventSchemeModelAttribute
    {
        public int EventSchemeModelAttributeID { get; set; }
        public int EventSchemeID { get; set; }
        public int ModelAttributeID { get; set; }
        public string? Value { get; set; }
        public int DisplayOrder { get; set; }
        public int? TemplateID { get; set; }
        public string? Locks { get; set; }
        public bool Inherited { get; set; }

        public virtual EventScheme EventScheme { get; set; } = default!;
        public virtual ModelAttribute ModelAttribute { get; set; } = default!;
    }
}
