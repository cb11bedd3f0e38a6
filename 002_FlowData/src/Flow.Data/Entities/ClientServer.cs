/*
 * A plain class for a client/server entry under a ClientServerType and a Platform, together with
 * its property rows. Unlike the annotated entities, it declares no key or column attributes.
 */
using System;
using System.Collections.Generic;

namespace Flow.Data
{
    public class ClientServer
    {
        public ClientServer()
        {
            // Starts with an empty set, so callers can add properties without a null check.
            ClientServerProperties = new HashSet<ClientServerProperty>();
        }

        public int ClientServerID { get; set; }
        public int ClientServerTypeID { get; set; }
        public int PlatformID { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public int DisplayOrder { get; set; }
        public bool Active { get; set; }

        public ClientServerType ClientServerType { get; set; }
        public Platform Platform { get; set; }
        public ICollection<ClientServerProperty> ClientServerProperties { get; set; }
    }
}
