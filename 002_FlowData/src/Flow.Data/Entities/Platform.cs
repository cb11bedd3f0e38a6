using Flow.Logging;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;

#nullable disable
namespace Flow.Data
{
    /// <summary>
    /// Platform row, plus helpers that build service URIs from its Host and from process
    /// command-line options.
    /// </summary>
    public class Platform
    {
        /// <summary>
        /// Shared by every instance and cached for the process. The value (false, 0) means the
        /// options have not been read yet.
        /// </summary>
        private static (bool useHttps, int port) s_commandLineArgs;

        /// <summary>
        /// Builds the REST service URI for the Flow Platform using the specified instance ID.
        /// </summary>
        /// <param name="instanceId">The unique identifier for the Flow Platform instance.</param>
        /// <param name="args">Command line arguments</param>
        /// <returns>The REST service URI for the Flow Platform.</returns>
        public string GetPlatformServiceUri(string instanceId, string[] args = default)
        {
            // args is read only on the first initialisation. Later calls with different args get
            // the cached values.
            InitializeCommandLineArgsConfig(args);
            return GetPlatformServiceUri(instanceId, s_commandLineArgs.useHttps, args);
        }

        /// <summary>
        /// The caller's usehttps wins. Only the port comes from the cached command-line options.
        /// </summary>
        public string GetPlatformServiceUri(string instanceId, bool usehttps, string[] args = default)
        {
            InitializeCommandLineArgsConfig(args);
            return GetPlatformServiceUri(instanceId, usehttps, s_commandLineArgs.port);
        }

        /// <summary>
        /// Gets the URI for the Flow Platform service using the specified instance ID.
        /// </summary>
        /// <param name="instanceId">The ID of the Flow instance.</param>
        /// <returns>The URI for the Flow Platform service.</returns>
        public string GetPlatformServiceUri(string instanceId, bool usehttps, int port)
        {
            return GetPlatformServiceUri(usehttps, this.Host, port, instanceId);
        }


        /// <summary>
        /// Determines whether the host of this platform is the same as the local host.
        /// </summary>
        /// <returns><c>true</c> if the host is the same as the local host; otherwise, <c>false</c>.</returns>
        public bool IsLocalHost()
        {
            return IsLocalHost(this.Host);
        }

        /// <summary>
        /// Gets the platform service URI for the specified host and instance ID.
        /// </summary>
        /// <param name="host">The host name or IP address.</param>
        /// <param name="instanceId">The instance ID.</param>
        /// <returns>The platform service URI.</returns>
        public static string GetPlatformServiceUri(string host, string instanceId, string[] args = default)
        {
            InitializeCommandLineArgsConfig(args);

            return GetPlatformServiceUri(s_commandLineArgs.useHttps, host, s_commandLineArgs.port, instanceId);
        }

        /// <summary>
        /// Gets the platform service URI for the specified host and instance ID.
        /// </summary>
        /// <param name="host">The host name or IP address.</param>
        /// <param name="instanceId">The instance ID.</param>
        /// <returns>The platform service URI.</returns>
        public static string GetPlatformServiceUri(string host, int port, string instanceId, string[] args = default)
        {
            InitializeCommandLineArgsConfig(args);

            return GetPlatformServiceUri(s_commandLineArgs.useHttps, host, port, instanceId);
        }

        public static string GetPlatformServiceUri(bool usehttps, string host, string instanceId, string[] args = default)
        {
            InitializeCommandLineArgsConfig(args);

            return GetPlatformServiceUri(usehttps, host, s_commandLineArgs.port, instanceId);
        }

        /// <summary>
        /// Gets the platform service URI for the specified host and instance ID.
        /// </summary>
        /// <param name="host">The host name or IP address.</param>
        /// <param name="instanceId">The instance ID.</param>
        /// <returns>The platform service URI.</returns>
        public static string GetPlatformServiceUri(bool usehttps, string host, int port, string instanceId)
        {
            return $"{GetHostBaseUri(usehttps, host, port).ToString().TrimEnd('/')}/flow-software/flow/instances/{instanceId}/platform/";
        }


        /// <summary>
        /// Host may hold several ';'-separated entries, and only the first is used here.
        /// </summary>
        public static Uri GetHostBaseUri(bool usehttps, string host, int port)
        {
            host = host.Split(';', StringSplitOptions.TrimEntries)[0];

            Uri baseUri;
            if (host.StartsWith("http:") || host.StartsWith("https:"))
            {
                if (host.IndexOf(':', 6) == -1)
                {
                    host = $"{host}:{port}";
                }
                baseUri = new Uri(host, UriKind.Absolute);
            }
            else
            {
                if (host.IndexOf(':', 0) == -1)
                {
                    host = $"{host}:{port}";
                }
                baseUri = new Uri($"http{(usehttps ? "s" : "")}://{host}", UriKind.Absolute);
            }

            return baseUri;
        }


        /// <summary>
        /// Determines whether a specified host is a local host.
        /// </summary>
        /// <param name="host">The host to check.</param>
        /// <returns><c>true</c> if the host is a local host; otherwise, <c>false</c>.</returns>
        public static bool IsLocalHost(string host)
        {
            var addrList = host.Split(';', StringSplitOptions.TrimEntries);

            // When a second entry exists, only that entry is checked and the first is ignored.
            // Entries after the second are never looked at.
            if(addrList.Length > 1) 
            {
                return IsHostEqualLocalHost(addrList[1]);
            }

            var address = addrList[0];
            Uri uri;
            
            // The entry is parsed as a URI only to pull out the bare host name, dropping any
            // scheme and port.
            if (address.StartsWith("http:") || address.StartsWith("https:"))
            {
                uri = new Uri(address, UriKind.Absolute);
            }
            else
            {
                uri = new Uri($"http://{address}", UriKind.Absolute);
            }

            return IsHostEqualLocalHost(uri.Host);
        }

        /// <summary>
        /// Determines whether the specified host is equal to the local host.
        /// </summary>
        /// <param name="host">The host to check.</param>
        /// <returns><c>true</c> if the host is equal to the local host; otherwise, <c>false</c>.</returns>
        private static bool IsHostEqualLocalHost(string host)
        {
            // These two names are accepted without a DNS lookup. "localhost" is matched in any
            // case.
            if (host.Equals("localhost", StringComparison.InvariantCultureIgnoreCase) || host.Equals("127.0.0.1"))
                return true;

            try
            {
                // DNS lookups can block. Any failure in them is reported as not local, never as an
                // exception.
                var localhost = System.Net.Dns.GetHostEntry(System.Net.Dns.GetHostName());

                if (System.Net.IPAddress.TryParse(host, out var ipAddress))
                {
                    return localhost.AddressList.Any(x => x.Equals(ipAddress));
                }
                else
                {
                    var remote = System.Net.Dns.GetHostEntry(host);

                    // The host is local when it shares at least one resolved address with this
                    // machine.
                    return localhost.AddressList.Any(x => remote.AddressList.Any(y => x.Equals(y)));
                }
            }
            catch
            {
                // Could not resolve DNS
                return false;
            }
        }

        private static void InitializeCommandLineArgsConfig(string[] commandLineArgs = default)
        {
            // Parsing runs only while the (false, 0) sentinel holds. Parsed values of "-port 0"
            // without "-useHttps" keep the sentinel, so parsing repeats on every call.
            if (s_commandLineArgs.useHttps == false && s_commandLineArgs.port == 0)
            {
                // Null args falls back to the process command line, whose first element is the
                // executable path and never matches an option.
                string[] args = commandLineArgs ?? Environment.GetCommandLineArgs();
                // Port used when no -port option is present.
                int port = 4501;
                for (int i = 0; i < args.Length; i++)
                {
                    if (args[i].Equals("-port", StringComparison.OrdinalIgnoreCase))
                    {
                        // "-port" as the last argument, or followed by a non-integer, throws. Only
                        // the first "-port" is honoured because of the break.
                        if (args.Length == i + 1 || !int.TryParse(args[i + 1], out port))
                        {
                            throw new ArgumentException($"Incorrect usage of port argument. Usage: -port <port number>");
                        }
                        break;
                    }
                }

                // "-useHttps" can appear anywhere and is matched without regard to case.
                s_commandLineArgs = (useHttps: args.Any(e => e.Equals("-useHttps", StringComparison.OrdinalIgnoreCase)), port);
            }
        }

        public int PlatformID { get; set; }

        public int PlatformTypeID { get; set; }

        public string Host { get; set; }

        public string Description { get; set; }

        public int DisplayOrder { get; set; }

        public int Status { get; set; }

        public bool Active { get; set; }

        public bool Remote { get; set; }

        public int? ParentID { get; set; }

        public virtual Platform Parent { get; set; }

        public virtual PlatformType PlatformType { get; set; }

        public virtual ICollection<Connection> Connections { get; set; } = new List<Connection>();

        public virtual ICollection<Consumer> Consumers { get; set; } = new List<Consumer>();

        public virtual ICollection<Engine> Engines { get; set; } = new List<Engine>();

        public virtual ICollection<IntegrationEngine> IntegrationEngines { get; set; } = new List<IntegrationEngine>();

        public virtual ICollection<Platform> InverseParent { get; set; } = new List<Platform>();

        public virtual ICollection<MessageEngine> MessageEngines { get; set; } = new List<MessageEngine>();

        public virtual ICollection<NotificationServer> NotificationServers { get; set; } = new List<NotificationServer>();

        public virtual ICollection<Server> Servers { get; set; } = new List<Server>();

    }
}
