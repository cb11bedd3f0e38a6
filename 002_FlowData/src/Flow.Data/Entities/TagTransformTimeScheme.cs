/*
 * Links one TagTransformProperty to one TimeScheme; the property lists these rows in its
 * TagTransformTimeSchemes collection.
 */
namespace Flow.Data;

public class TagTransformTimeScheme
{
    public int TagTransformTimeSchemeID { get; set; }

    public int TagTransformPropertyID { get; set; }

    public int TimeSchemeID { get; set; }

    public virtual TagTransformProperty TagTransformProperty { get; set; } = null!;

    public virtual TimeScheme TimeScheme { get; set; } = null!;
}
