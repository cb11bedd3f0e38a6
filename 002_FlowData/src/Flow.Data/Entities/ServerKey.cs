/*
 * Holds one named key value for a server, with a DateTime, an optional expiry and an optional
 * group, plus the usage records that refer to it.
 */
using System;
using System.Collections.Generic;

namespace Flow.Data;

public class ServerKey
{
    public int ServerKeyID { get; set; }

    public int ServerID { get; set; }

    public string Name { get; set; } = null!;

    public string Value { get; set; } = null!;

    public DateTime DateTime { get; set; }

    /// <summary>
    /// Nullable, so a key can have no expiry; nothing in this class compares it to the current
    /// time.
    /// </summary>
    public DateTime? Expiry { get; set; }

    public int? GroupID { get; set; }

    public virtual Group? Group { get; set; }

    public virtual Server Server { get; set; } = null!;

    public virtual ICollection<ServerKeyUsage> ServerKeyUsages { get; set; } = new List<ServerKeyUsage>();
}
