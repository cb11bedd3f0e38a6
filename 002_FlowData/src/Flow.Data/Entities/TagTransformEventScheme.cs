/*
 * Links one TagTransformProperty to one EventScheme; the property reaches these rows through its
 * TagTransformEventSchemes collection.
 */
namespace Flow.Data;

public class TagTransformEventScheme
{
    public int TagTransformEventSchemeID { get; set; }

    public int TagTransformPropertyID { get; set; }

    public int EventSchemeID { get; set; }

    public virtual EventScheme EventScheme { get; set; } = null!;

    public virtual TagTransformProperty TagTransformProperty { get; set; } = null!;
}
