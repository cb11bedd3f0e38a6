/*
 * Pairs a string instance ID and a numeric package ID with a Process object.
 */
using System.Diagnostics;

namespace Flow
{
    class PlatformProcessInfo
    {
        public string InstanceID { get; set; }
        public int PackageID { get; set; }
        public Process PlatformProcess { get; set; }
    }
}
