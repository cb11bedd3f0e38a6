/*
 * Stores a named theme Definition string that belongs to exactly one Server through ServerID.
 */
namespace Flow.Data;

public class ServerTheme
{
    public int ServerThemeID { get; set; }

    public int ServerID { get; set; }

    public string Name { get; set; } = null!;

    public string Definition { get; set; } = null!;

    public virtual Server Server { get; set; } = null!;
}
