/*
 * Posted connection request: a remote flag plus named string properties.
 */
using System.Collections.Generic;

namespace Flow.Models
{
    public class ConnectionDetail
    {
        public bool Remote { get; set; }
        public Dictionary<string, string> Properties { get; set; }
    }
}
