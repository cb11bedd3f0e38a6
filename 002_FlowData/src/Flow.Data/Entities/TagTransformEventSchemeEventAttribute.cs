/*
 * Links one TagTransformProperty to one EventAttribute; the property lists these rows in its
 * TagTransformEventSchemeEventAttributes collection.
 */
namespace Flow.Data;

public class TagTransformEventSchemeEventAttribute
{
    public int TagTransformEventSchemeEventAttributeID { get; set; }

    public int TagTransformPropertyID { get; set; }

    public int EventAttributeID { get; set; }

    public virtual EventAttribute EventAttribute { get; set; } = null!;

    public virtual TagTransformProperty TagTransformProperty { get; set; } = null!;
}
