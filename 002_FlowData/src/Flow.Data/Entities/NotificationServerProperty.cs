/*
 * Entity for one setting of a NotificationServer; Value is stored as text beside DataType, the
 * name of its type, and DisplayOrder ranks it among that server's settings.
 */
namespace Flow.Data;

public class NotificationServerProperty
{
    public int NotificationServerPropertyID { get; set; }

    public int NotificationServerID { get; set; }

    public PropertyType PropertyTypeID { get; set; }

    public string DataType { get; set; } = null!;

    public string Name { get; set; } = null!;

    public string Label { get; set; } = null!;

    public string Value { get; set; } = null!;

    public bool Readonly { get; set; }

    public int DisplayOrder { get; set; }

    public virtual NotificationServer NotificationServer { get; set; } = null!;
}
