/*
 * Describes one server of a given server type, optionally on a platform, with name, description,
 * an Active flag and ordering, plus navigation collections for its log entries, keys, properties
 * and themes.
 */
using System;
using System.Collections.Generic;

namespace Flow.Data;

public class Server
{
    public int ServerID { get; set; }

    public int ServerTypeID { get; set; }

    public int? PlatformID { get; set; }

    public string Name { get; set; } = null!;

    public string? Description { get; set; }

    public bool Active { get; set; }

    public int DisplayOrder { get; set; }

    public string? Label { get; set; }

    public virtual ICollection<LogServer> LogServers { get; set; } = new List<LogServer>();

    public virtual Platform? Platform { get; set; }

    public virtual ServerType ServerType { get; set; } = null!;

    /// <summary>
    /// Each ServerKey carries its own ServerID and Server navigation, which are set independently
    /// of this list.
    /// </summary>
    public virtual ICollection<ServerKey> ServerKeys { get; set; } = new List<ServerKey>();

    public virtual ICollection<ServerProperty> ServerProperties { get; set; } = new List<ServerProperty>();

    public virtual ICollection<ServerTheme> ServerThemes { get; set; } = new List<ServerTheme>();
}
