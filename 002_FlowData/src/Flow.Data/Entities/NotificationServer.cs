/*
 * Describes one notification server of a given server type, optionally tied to a platform, with an
 * Active flag, its properties and its links to message definitions through
 * MessageDefinitionNotificationServer records. NotificationServerTypeID and PlatformID sit beside
 * navigation properties that are set independently.
 */
using System;
using System.Collections.Generic;

namespace Flow.Data;

public class NotificationServer
{
    public int NotificationServerID { get; set; }

    public int NotificationServerTypeID { get; set; }

    public string Name { get; set; } = null!;

    public string? Description { get; set; }

    public int DisplayOrder { get; set; }

    public string? Label { get; set; }

    public int? PlatformID { get; set; }

    public bool Active { get; set; }

    public virtual ICollection<MessageDefinitionNotificationServer> MessageDefinitionNotificationServers { get; set; } = new List<MessageDefinitionNotificationServer>();

    public virtual NotificationServerType NotificationServerType { get; set; } = null!;

    public virtual ICollection<NotificationServerProperty> NotificationServerProperties { get; set; } = new List<NotificationServerProperty>();

    public virtual Platform? Platform { get; set; }
}
