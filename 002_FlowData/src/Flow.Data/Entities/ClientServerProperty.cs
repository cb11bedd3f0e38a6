/*
 * Entity for one labelled setting of a ClientServer, found by ClientServerID; the value is kept as
 * text with DataType naming its type, and DisplayOrder ranks it among that server's settings.
 */
namespace Flow.Data;

public class ClientServerProperty
{
    public int ClientServerPropertyID { get; set; }

    public int ClientServerID { get; set; }

    public PropertyType PropertyTypeID { get; set; }

    public string DataType { get; set; } = null!;

    public string Name { get; set; } = null!;

    public string Label { get; set; } = null!;

    public string Value { get; set; } = null!;

    public bool Readonly { get; set; }

    public int DisplayOrder { get; set; }

    public virtual ClientServer ClientServer { get; set; } = null!;
}
