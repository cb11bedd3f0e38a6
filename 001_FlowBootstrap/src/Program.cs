/*
 * Starts the bootstrap web host. Command-line options are read first, then an optional
 * Bootstrap.settings JSON file beside the assembly fills in only the options the command line left
 * out, and the result is kept in static fields. The file's debug, port and useHttps values are
 * merged by appending them to the argument array, so port parsing, Startup (through Args) and the
 * host builder all see one combined list. With HTTPS, Kestrel calls a certificate selector on each
 * handshake, and it reloads the certificate from the X509 store through GetCertificate under a
 * lock. The process runs until Enter is pressed, then cancels the host and waits for it to stop.
 */
using Flow.Logging;
using Flow.Logging.Transports;
using Flow.Utilities;
using Microsoft.AspNetCore.Connections;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Server.Kestrel.Core;
using Microsoft.AspNetCore.Server.Kestrel.Https;
using Microsoft.Extensions.Hosting;
using Newtonsoft.Json.Linq;
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using System.Threading;

namespace Flow
{
    public class Program
    {
        /// <summary>
        /// The final argument list after settings-file values are appended; Startup reads it to
        /// decide on HSTS.
        /// </summary>
        public static string[] Args;
        public static string CertSubject;
        public static string CertHash;

        public static bool UseHttps = false;
        public static StoreLocation CertStoreLocation = StoreLocation.LocalMachine;
        public static StoreName CertStoreName = StoreName.My;
        public static bool ValidOnlyCerts = true;
        /// <summary>
        /// Guards the certificate fields below, which the selector reads and replaces from
        /// concurrent TLS handshakes.
        /// </summary>
        private static readonly object _lockObject = new object();
        private static DateTime _lastCertificateCheck = DateTime.MinValue;
        internal static X509Certificate2 _currentCertificate = null;
        private static X509Certificate2 _previousCertificate = null;

        public static void Main(string[] args)
        {
            var appName = "Utilities";
            // Read straight from the raw arguments so that the settings file can later turn it on
            // only when the command line did not.
            UseHttps = args.Any(e => e?.Equals("-useHttps", StringComparison.OrdinalIgnoreCase) ?? false);

            // Determine if this is running in Stand Alone mode, if so use the appropriate app name.
            if (args.Any(e => e.Equals("-StandaloneDebug", StringComparison.OrdinalIgnoreCase)))
            {
                // In standalone debug runs the event log application name points into a sibling
                // folder chosen by platform, for example ../Bootstrap Service/Utilities on
                // Windows.
                var debugDirectory = Environment.OSVersion.Platform == PlatformID.Win32NT ? "Bootstrap Service" : "Bootstrap Daemon";
                appName = Path.Combine("..", debugDirectory, appName);
            }

            // Resolved next to the running assembly rather than the working directory, so a
            // process started from elsewhere still finds it.
            var settingsPath = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "Bootstrap.settings");

            // Transports are registered before any parsing so that the errors logged below reach
            // the console and the event log.
            Logger.Transports.Add(new ConsoleTransport());

            Logger.Transports.Add(new WindowsEventLog("Flow Bootstrap", appName));

            // These flags record which options came from the command line, so that values from the
            // settings file never override them.
            bool certStoreLocationFromCmd = false;
            bool certStoreNameFromCmd = false;
            bool certificateSubjectFromCmd = false;
            bool certificateHashFromCmd = false;
            bool allowInvalidCertificatesFromCmd = false;

            // Load certificate config
            try
            {
                for (var i = 0; i < args.Length; i++)
                {
                    if (args[i]?.Equals("-certificateStoreLocation", StringComparison.OrdinalIgnoreCase) ?? false)
                    {
                        // Each option that takes a value consumes the next argument by advancing
                        // i; a missing value at the end of the list is an error.
                        if (i + 1 >= args.Length)
                            throw new Exception("Incorrect usage of -certificateStoreLocation, must be followed by a valid certificate store location");


                        i++;
                        // The generic Enum.TryParse matches member names case-sensitively, so
                        // LocalMachine works but localmachine stops startup with the list of valid
                        // names.
                        if (!Enum.TryParse(args[i], out CertStoreLocation))
                            throw new Exception($"Invalid config for -certificateStoreLocation, valid values are {string.Join(", ", Enum.GetNames<StoreLocation>())}");

                        certStoreLocationFromCmd = true;
                    }

                    if (args[i]?.Equals("-certificateStoreName", StringComparison.OrdinalIgnoreCase) ?? false)
                    {
                        if (i + 1 >= args.Length)
                            throw new Exception("Incorrect usage of -certificateStoreName, must be followed by a valid certificate store name");

                        i++;
                        if (!Enum.TryParse(args[i], out CertStoreName))
                            throw new Exception($"Invalid config for -certificateStoreName, valid values are {string.Join(", ", Enum.GetNames<StoreName>())}");

                        certStoreNameFromCmd = true;
                    }

                    if (args[i]?.Equals("-certificateSubject", StringComparison.OrdinalIgnoreCase) ?? false)
                    {
                        if (i + 1 >= args.Length)
                            throw new Exception("Incorrect usage of -certificateSubject, must be followed by a valid certificate subject");

                        i++;
                        CertSubject = args[i];
                        certificateSubjectFromCmd = true;
                    }

                    if (args[i]?.Equals("-certificateHash", StringComparison.OrdinalIgnoreCase) ?? false)
                    {
                        if (i + 1 >= args.Length)
                            throw new Exception("Incorrect usage of -certificateHash, must be followed by a valid certificate hash");

                        i++;
                        CertHash = args[i];
                        certificateHashFromCmd = true;
                    }

                    // A bare flag with no value; it can only switch validity checking off.
                    if (args[i]?.Equals("-allowInvalidCertificates", StringComparison.OrdinalIgnoreCase) ?? false)
                    {
                        ValidOnlyCerts = false;
                        allowInvalidCertificatesFromCmd = true;
                    }
                }
            }
            catch (Exception ex)
            {
                // Configuration errors are logged and rethrown, ending the process before any host
                // is built.
                Logger.LogError($"Failed to load the bootstrap settings:\r\n{ex}");
                throw;
            }

            // If a settings file exists, use it for the options that were not given on the command line
            if (File.Exists(settingsPath))
            {
                try
                {
                    var bootstrapToken = JObject.Parse(File.ReadAllText(settingsPath));

                    // An empty object such as {} has no values and leaves every option as the
                    // command line set it.
                    if (bootstrapToken.HasValues)
                    {
                        // Check for these properties, but use them as a last case scenario since we don't want to overwrite existing args
                        var debug = bootstrapToken["debug"];
                        var port = bootstrapToken["port"];
                        var useHttps = bootstrapToken["useHttps"];
                        var certStoreLocation = bootstrapToken["certificateStoreLocation"]?.Value<string>();
                        var certStoreName = bootstrapToken["certificateStoreName"]?.Value<string>();
                        // When the command line did not supply these, the file's value replaces
                        // them outright and becomes null if the property is missing.
                        CertSubject = !certificateSubjectFromCmd ? bootstrapToken["certificateSubject"]?.Value<string>() : CertSubject;
                        CertHash = !certificateHashFromCmd ? bootstrapToken["certificateHash"]?.Value<string>() : CertHash;
                        var allowInvalidCertificates = bootstrapToken["allowInvalidCertificates"];
                        // The file's key is used when present; otherwise whatever StringExtensions
                        // already holds is kept.
                        StringExtensions.EncryptionKey = bootstrapToken["encryptionKey"]?.Value<string>() ?? StringExtensions.EncryptionKey;

                        // Overwrite the cmd args if it hasn't been specified in cmd line. Also check the bootstrap settings is allowed to use https and the useHttps flag is not provided already
                        if (debug != null && debug.Value<bool>() && !args.Any(e => e?.Equals("-debug", StringComparison.OrdinalIgnoreCase) ?? false))
                            args = args.Append("-debug").ToArray();

                        // Only positive ports are taken, and they are added as a -port pair. For
                        // example, {"port": 5000} with no -port on the command line adds -port
                        // 5000, which GetPort later reads.
                        if (port != null && port.Value<int>() > 0 && !args.Any(e => e?.Equals("-port", StringComparison.OrdinalIgnoreCase) ?? false))
                            args = args.Append("-port").Append(port.Value<int>().ToString()).ToArray();

                        // Appending -useHttps as well as setting the field lets Startup, which
                        // checks Args, enable HSTS for HTTPS that was requested only in the file.
                        if (useHttps != null && useHttps.Value<bool>() && !UseHttps)
                        {
                            args = args.Append("-useHttps").ToArray();
                            UseHttps = true;
                        }

                        // A false value in the file does nothing: the file can relax certificate
                        // validation but cannot restore it.
                        if (allowInvalidCertificates != null && allowInvalidCertificates.Value<bool>() && !allowInvalidCertificatesFromCmd)
                            ValidOnlyCerts = false;

                        // Store location and name from the file apply only when HTTPS ends up
                        // enabled. Blank values keep the LocalMachine and My defaults, and an
                        // unparsable value aborts startup.
                        if (UseHttps)
                        {
                            if (!certStoreLocationFromCmd && !string.IsNullOrWhiteSpace(certStoreLocation) && !Enum.TryParse(certStoreLocation, out CertStoreLocation))
                                throw new Exception($"Invalid config for property 'certificateStoreLocation', valid values are {string.Join(", ", Enum.GetNames<StoreLocation>())}");

                            if (!certStoreNameFromCmd && !string.IsNullOrWhiteSpace(certStoreName) && !Enum.TryParse(certStoreName, out CertStoreName))
                                throw new Exception($"Invalid config for property 'certificateStoreName', valid values are {string.Join(", ", Enum.GetNames<StoreName>())}");
                        }
                    }

                }
                catch (Exception ex)
                {
                    Logger.LogError($"Failed to load the bootstrap settings:\r\n{ex}");
                    throw;
                }
            }

            Args = args;

            // Debug logging is set after the merge, so a debug flag from the settings file takes
            // effect too.
            if (args.Any(e => e.Equals("-debug", StringComparison.OrdinalIgnoreCase)))
                Logger.Level = Level.Debug;

            var cancelTokenSource = new CancellationTokenSource();

            try
            {
                // This repeats the parse in GetPort so the startup message can report the port.
                // The first -port wins because of the break, and a missing or non-numeric value
                // throws into the catch below.
                var port = 4501;

                for (var i = 0; i < args.Length; i++)
                {
                    var arg = args[i];

                    if (arg.Equals("-port", StringComparison.OrdinalIgnoreCase))
                    {
                        if (args.Length != (i + 1) && int.TryParse(args[i + 1], out port))
                            break;

                        throw new ArgumentException("Incorrect usage of port argument. Usage: -port <port number>");
                    }
                }

                var uriString = GetUri(args);
                Logger.LogDebug(uriString);

                // -debug is dropped from the arguments handed to the host builder, which feeds
                // them to its own configuration; -port and the other options stay.
                var webHostTask = BuildWebHost(args.Where(e => !e.Equals("-debug", StringComparison.OrdinalIgnoreCase)).ToArray())
                    .RunAsync(cancelTokenSource.Token);

                Logger.LogInfo($"Flow Bootstrap started on port: {port}");

                Console.WriteLine("Press enter to exit");
                // Blocks the main thread while the web host serves requests on other threads,
                // until a line is entered.
                Console.ReadLine();

                cancelTokenSource.Cancel();
                // Cancelling the token makes the host shut down, which raises ApplicationStopping
                // in Startup; the wait allows up to 50 seconds for that.
                webHostTask.Wait(50000);

                Logger.LogInfo("Flow Bootstrap stopped");
            }
            catch (Exception ex)
            {
                // Startup failures such as a bad -port value are only logged, and Main then
                // returns normally.
                Logger.LogError("Failed to start Flow Bootstrap:\r\n" + ExceptionLooper.LoopMessage(ex));
            }
        }

        public static IHost BuildWebHost(string[] args) =>
           Host.CreateDefaultBuilder(args)
               .ConfigureWebHostDefaults(webBuilder =>
                   webBuilder.UseKestrel(options =>
                   {
                       // Synchronous reads and writes on request and response streams are
                       // permitted, and setting the body size limit to null removes it.
                       options.AllowSynchronousIO = true;
                       options.Limits.MaxRequestBodySize = null;
                       // Listens on every IPv4 interface at the port from GetPort, which is 4501
                       // unless -port is given.
                       options.Listen(IPAddress.Any, GetPort(args), configure =>
                       {
                           if (UseHttps)
                           {
                               configure.UseHttps(e =>
                               {
                                   // This function gets called whenever the certificate is required, we can leverage this to reload the the certificate 
                                   // in case the current certificate is no longer valid (this is checked every 30 seconds to prevent spamming the certificate store)
                                   e.ServerCertificateSelector = (context, name) =>
                                   {
                                       try
                                       {
                                           // A reload happens when no certificate is loaded, or
                                           // when validity is enforced and the current one is
                                           // outside its NotBefore to NotAfter window in local
                                           // time, or once 30 seconds have passed since the last
                                           // reload even if nothing is wrong.
                                           lock (_lockObject)
                                           {
                                               // Replace the certificate
                                               if (_currentCertificate == null ||
                                                   (ValidOnlyCerts && (_currentCertificate.NotBefore > DateTime.Now ||
                                                       _currentCertificate.NotAfter < DateTime.Now)) ||
                                                       (DateTime.UtcNow - _lastCertificateCheck).TotalSeconds >= 30)
                                               {
                                                   // a handshake may still use the current certificate, so it is released at the next replacement
                                                   var certificate = GetCertificate();
                                                   // Example: A is loaded first; 30 seconds later B
                                                   // replaces it and A becomes previous; at the next
                                                   // reload C arrives, A is disposed and B becomes
                                                   // previous. If GetCertificate throws, none of these
                                                   // fields change, so the next handshake tries again.
                                                   _previousCertificate?.Dispose();
                                                   _previousCertificate = _currentCertificate;
                                                   _currentCertificate = certificate;
                                                   _lastCertificateCheck = DateTime.UtcNow;
                                               }
                                           }

                                           return _currentCertificate;
                                       }
                                       catch (Exception ex)
                                       {
                                           // Logged and rethrown, so the handshake in progress
                                           // fails.
                                           Logger.LogError($"Could not get a valid certificate:\r\n{ex}");
                                           throw;
                                       }
                                   };
                               });
                           }
                       });
                   }).UseStartup<Startup>())
               .Build();

        private static int GetPort(string[] args)
        {
            // Same rule as in Main: 4501 by default, the first -port wins, and a missing or
            // non-numeric value throws ArgumentException.
            var port = 4501;

            for (var i = 0; i < args.Length; i++)
            {
                var arg = args[i];

                if (arg.Equals("-port", StringComparison.OrdinalIgnoreCase))
                {
                    if (args.Length != (i + 1) && int.TryParse(args[i + 1], out port))
                        break;

                    throw new ArgumentException("Incorrect usage of port argument. Usage: -port <port number>");
                }
            }

            return port;
        }

        private static string GetUri(string[] args)
        {
            var uri = "/flow-software/flow";
            var port = 4501;

            for (var i = 0; i < args.Length; i++)
            {
                var arg = args[i];

                if (arg.Equals("-port", StringComparison.OrdinalIgnoreCase))
                {
                    if (args.Length != (i + 1) && int.TryParse(args[i + 1], out port))
                        break;

                    throw new ArgumentException("Incorrect usage of port argument. Usage: -port <port number>");
                }
            }

            return $"http{(UseHttps ? "s" : "")}://*:{port}{uri}";
        }

        private static X509Certificate2 GetCertificate()
        {
            // The selector that calls this is installed only when UseHttps is true, so this early
            // null does not reach it.
            if (!UseHttps)
                return null;

            if (!string.IsNullOrWhiteSpace(CertHash))
            {
                // Get the cert from the store
                using var store = new X509Store(CertStoreName, CertStoreLocation);
                store.Open(OpenFlags.ReadOnly);

                // A thumbprint lookup is tried before a subject. With ValidOnlyCerts true, Find
                // returns only certificates that pass chain validation.
                var certs = store.Certificates.Find(X509FindType.FindByThumbprint, CertHash, ValidOnlyCerts);

                if (certs.Count > 0)
                {
                    var cert = certs[0];

                    // Only the first match is checked; no other match is tried if it lacks a
                    // private key.
                    if (!cert.HasPrivateKey)
                        throw new Exception("Certificate must have an accessible private key");

                    var exts = cert.Extensions.OfType<X509EnhancedKeyUsageExtension>();

                    // A certificate with no enhanced key usage extension is accepted. One that has
                    // such extensions must list the server authentication usage in at least one of
                    // them.
                    if (exts.Any())
                    {
                        if (!exts
                            .Any(e => e.EnhancedKeyUsages
                            .OfType<System.Security.Cryptography.Oid>()
                            .Any(oid => string.Equals(oid.Value, "1.3.6.1.5.5.7.3.1", StringComparison.Ordinal))))
                        {
                            throw new Exception("Certificate may not be used for server authentication");
                        }
                    }

                    return cert;
                }
            }

            // Reached when no hash is set or nothing matched it. Kestrel's CertificateLoader takes
            // a flag that allows invalid certificates, hence the negation.
            if (!string.IsNullOrWhiteSpace(CertSubject))
            {
                // Get the cert from the store
                return CertificateLoader.LoadFromStoreCert(CertSubject, CertStoreName.ToString(), CertStoreLocation, !ValidOnlyCerts);
            }

            // Neither a hash match nor a subject was available, so HTTPS cannot serve, and the
            // message lists the options to configure.
            throw new Exception($"Could not find a valid certificate, a certificate is required when using https please configure the following options: \r\n" +
                $"[Optional defaults to LocalMachine] CertificateStoreLocation={string.Join('|', Enum.GetNames<StoreLocation>())},\r\n" +
                $"[Optional defaults to MY] CertificateStoreName={string.Join('|', Enum.GetNames<StoreName>())},\r\n" +
                $"[Optional defaults to false] AllowInvalidCertificates\r\n" +
                $"[Required] CertificateSubject=<Subject> OR CertificateHash=<Certificate hash or thumbprint>");
        }
    }

    public class RemotePlatform
    {
        public string Name { get; set; }
        public string InstanceId { get; set; }
        public int PlatformId { get; set; }
        public int PackageId { get; set; }
    }
}
