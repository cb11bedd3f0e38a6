/*
 * Entity for a kind of notification server, tied to a Package, with a private SupportType parsed
 * out of its Description.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Flow.Data
{
    public class NotificationServerType
    {
        private SupportType SupportType
        {
            get
            {
                // Reads the fourth pipe-separated segment as a SupportType name or number; a
                // Description such as a|b|c has only three segments and falls back to Supported,
                // as does a fourth segment that does not parse. A null Description throws here.
                var descr = Description.Split('|');
                if (descr.Count() > 3)
                {
                    if (Enum.TryParse<SupportType>(descr[3], out var o))
                    {
                        return o;
                    }
                }
                return SupportType.Supported;
            }
        }

        public int NotificationServerTypeID { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }

        public int PackageID { get; set; }

        public int DisplayOrder { get; set; }

        public string Label { get; set; }

        public virtual Package Package { get; set; }

        public virtual ICollection<NotificationServer> NotificationServers { get; set; } = new List<NotificationServer>();
    }
}
