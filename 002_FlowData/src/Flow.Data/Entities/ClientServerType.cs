/*
 * A type row that groups ClientServer entries under a Package.
 */
using System.Collections.Generic;

namespace Flow.Data
{
    public class ClientServerType
    {
        public ClientServerType()
        {
            // The empty set assigned here means ClientServers is never null on a newly constructed
            // instance.
            ClientServers = new HashSet<ClientServer>();
        }

        public int ClientServerTypeID { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public int PackageID { get; set; }
        public int DisplayOrder { get; set; }

        public Package Package { get; set; }
        public ICollection<ClientServer> ClientServers { get; set; }
    }
}
