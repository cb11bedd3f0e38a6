/*
 * Records a single timestamped use of a server key, linked to its ServerKey both by ServerKeyID
 * and by the navigation property.
 */
using System;

namespace Flow.Data;

public class ServerKeyUsage
{
    public long ServerKeyUsageID { get; set; }

    public int ServerKeyID { get; set; }

    public DateTime DateTime { get; set; }

    public virtual ServerKey ServerKey { get; set; } = null!;
}
