/*
 * Holds a session Token with an Expiry time for one Username on one Server, each referenced both
 * by an ID and by a navigation property.
 */
using System;

namespace Flow.Data;

public class ServerSession
{
    public int ServerSessionID { get; set; }

    public int UsernameID { get; set; }

    public int ServerID { get; set; }

    public string Token { get; set; } = null!;

    public DateTime Expiry { get; set; }

    public virtual Server Server { get; set; } = null!;

    public virtual Username Username { get; set; } = null!;
}
