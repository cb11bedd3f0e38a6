/*
 * Keeps local and remote platform processes running for the database instances listed in a JSON
 * settings file, and registers new local instances in that file. SetConnectionString checks that a
 * database holds an InstanceID system property and appends its connection detail to the file.
 * MonitorPlatforms runs on a background task started by Start: every five seconds it re-reads the
 * file, works out which package each entry should run, unpacks it into a per-instance folder and
 * launches it with dotnet. runningPlatforms tracks the launched processes by instance ID, and
 * StopPlatform is the one path that shuts a platform down, deletes its folder and forgets it. The
 * static lockObject serializes reads and writes of the settings file between these paths, and Stop
 * cancels the loop before stopping the platforms and clearing the working folder.
 */
using Flow.Data;
using Flow.Utilities;
using Microsoft.Data.SqlClient;
using Microsoft.EntityFrameworkCore;
using Newtonsoft.Json;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using File = System.IO.File;

namespace Flow
{
    /// <summary>
    /// Each Bootstrap owns its own cancellation source, running-process map and monitor task, while
    /// the lock on the settings file is shared by every instance in the process.
    /// </summary>
    public class Bootstrap
    {
        #region > Fields <

        // settings file
        private static object lockObject = new object();

        #endregion

        #region > Member Variables <

        /// <summary>
        /// Cancelled by Stop. MonitorPlatforms checks it at the top of each pass and passes its
        /// token to the remote HTTP call and to the five second delay, so cancelling cuts the wait
        /// short.
        /// </summary>
        private CancellationTokenSource cancellationTokenSource = new CancellationTokenSource();
        /// <summary>
        /// Keyed by instance ID, which is also the name of the platform's folder under appData.
        /// Entries are added by MonitorPlatforms after a successful start and removed only by
        /// StopPlatform; Stop reads it from several tasks at once.
        /// </summary>
        private ConcurrentDictionary<string, PlatformProcessInfo> runningPlatforms = new ConcurrentDictionary<string, PlatformProcessInfo>();

        #endregion

        #region > Constructors <

        /// <summary>
        /// Resolves the working folder, creates it and fixes the settings file path before anything
        /// else runs, because every other method relies on appData and platformsSettings being set
        /// here. On an operating system other than Windows or Linux it logs an error and throws
        /// PlatformNotSupportedException.
        /// </summary>
        public Bootstrap()
        {
            Logging.Logger.LogDebug("Create Bootstrap instance");

            Logging.Logger.LogDebug("Bootstrap: Check OS platform type and set AppData path");
            if (System.Runtime.InteropServices.RuntimeInformation.IsOSPlatform(System.Runtime.InteropServices.OSPlatform.Windows))
            {
                // On Windows this is the machine-wide application data folder, not a per-user one,
                // so the path does not depend on the account the process runs under.
                appData = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
            }
            else if (System.Runtime.InteropServices.RuntimeInformation.IsOSPlatform(System.Runtime.InteropServices.OSPlatform.Linux))
            {
                appData = "/var/lib";
            }
            else
            {
                Logging.Logger.LogError("OS is not supported, Flow can only run on Windows or Linux");
                throw new PlatformNotSupportedException();
            }
            Logging.Logger.LogDebug($"Bootstrap: OS specific AppData path set to {appData}");

            Logging.Logger.LogDebug($"Bootstrap: Set Flow Bootstrap AppData path");
            // Appends three fixed folder names, so on Linux the result sits three levels below
            // /var/lib.
            appData = Path.Combine(appData, "Northwind Labs", "Flow", "Bootstrap");
            Logging.Logger.LogDebug($"Bootstrap: Flow Bootstrap AppData path set to {appData}");

            Logging.Logger.LogDebug($"Bootstrap: Create the directories for {appData}");
            // CreateDirectory creates every missing level and does nothing when the folder already
            // exists.
            Directory.CreateDirectory(appData);
            Logging.Logger.LogDebug($"Bootstrap: Created the directories for {appData}");

            Logging.Logger.LogDebug($"Bootstrap: Set Flow Bootstrap settings file path");
            // The settings file holds a JSON array of connection details. Stop deletes everything
            // else in appData but keeps this file, so registrations outlive a restart.
            platformsSettings = Path.Combine(appData, "Platforms.settings");
            Logging.Logger.LogDebug($"Bootstrap: Flow Bootstrap settings file path set to {platformsSettings}");

            Logging.Logger.LogDebug("Configure the json converter");
            // Replaces the process-wide default serializer settings, which every JsonConvert call
            // in this class uses. Property names become camelCase but dictionary keys are left as
            // they are, so keys such as DataSource in a connection detail's Properties keep
            // matching the constants below. Nulls and default values are omitted on write; for
            // example, a false Remote flag is not written and reads back as false.
            JsonConvert.DefaultSettings = () => new JsonSerializerSettings
            {
                ContractResolver = new Newtonsoft.Json.Serialization.CamelCasePropertyNamesContractResolver
                {
                    NamingStrategy = new Newtonsoft.Json.Serialization.CamelCaseNamingStrategy
                    {
                        ProcessDictionaryKeys = false
                    }
                },
                DateTimeZoneHandling = DateTimeZoneHandling.Utc,
                DefaultValueHandling = DefaultValueHandling.Ignore,
                NullValueHandling = NullValueHandling.Ignore
            };
        }

        #endregion

        #region > Public Methods <

        /// <summary>
        /// Starts the monitor loop on the thread pool unless the stored task is currently in the
        /// Running state, so a second call while the loop runs does nothing.
        /// </summary>
        public void Start()
        {
            Logging.Logger.LogDebug("Bootstrap.Start: Called");
            if (monitorPlatformsTask == null || monitorPlatformsTask.Status != TaskStatus.Running)
            {
                Logging.Logger.LogDebug("Bootstrap.Start: Start the monitor platforms task");
                monitorPlatformsTask = Task.Run(() =>
                {
                    MonitorPlatforms();
                });
            }
        }

        /// <summary>
        /// The order matters. The loop is cancelled and awaited first so it cannot relaunch a
        /// platform while the stops below run. Then every tracked platform is stopped in parallel,
        /// and then the working folder is emptied except for the settings file. The waits are
        /// bounded, 30 seconds for the loop and 45 seconds for all stops together, and Stop carries
        /// on when either runs out.
        /// </summary>
        public void Stop()
        {
            Logging.Logger.LogDebug("Bootstrap.Stop: Called");

            Logging.Logger.LogDebug("Bootstrap.Stop: Flow Bootstrap stopping");

            Logging.Logger.LogDebug("Bootstrap.Stop: Call cancel on the cancellation token source to stop the monitor platforms task");
            cancellationTokenSource.Cancel();
            Logging.Logger.LogDebug("Bootstrap.Stop: Cancel on the cancellation token source called");

            Logging.Logger.LogDebug("Bootstrap.Stop: Wait up to 30 seconds for the monitor platforms task to end");
            // The task is null when Start was never called, and Wait with a timeout returns false
            // rather than throwing when the time runs out.
            monitorPlatformsTask?.Wait(30000);
            Logging.Logger.LogDebug("Bootstrap.Stop: Monitor platforms task ended");

            Logging.Logger.LogDebug("Bootstrap.Stop: Stop all running platforms");
            List<Task> stopTasks = new List<Task>();
            // Each entry gets its own task because one StopPlatform call can block for up to 35
            // seconds waiting for exit, plus about 11 seconds of folder-delete retries. The
            // concurrent dictionary tolerates StopPlatform removing entries while this loop
            // enumerates it.
            foreach (var platform in runningPlatforms)
            {
                stopTasks.Add(Task.Run(() =>
                {
                    StopPlatform(platform.Key);
                }));
            }
            // WaitAll with a timeout returns after 45000 ms even if some stops are still running;
            // it does not cancel them.
            Task.WaitAll(stopTasks.ToArray(), 45000);
            Logging.Logger.LogDebug("Bootstrap.Stop: Stopped all running platforms");

            Logging.Logger.LogDebug($"{nameof(Bootstrap)}.{nameof(Stop)}: Enumerate the directories in {appData}");
            // The subfolders of appData are the per-instance platform folders. Any that are left
            // over, for example when deletes in StopPlatform kept failing, are removed here, and a
            // failure is only logged.
            foreach (string dir in Directory.EnumerateDirectories(appData))
            {
                try
                {
                    Logging.Logger.LogDebug($"{nameof(Bootstrap)}.{nameof(Stop)}: Delete {dir}");
                    Directory.Delete(dir, true);
                    Logging.Logger.LogDebug($"{nameof(Bootstrap)}.{nameof(Stop)}: {dir} successfully deleted");
                }
                catch (Exception e)
                {
                    Logging.Logger.LogDebug($"{nameof(Bootstrap)}.{nameof(Stop)}: {dir} delete failed:\r\n{ExceptionLooper.LoopMessage(e)}");
                }
            }

            Logging.Logger.LogDebug($"{nameof(Bootstrap)}.{nameof(Stop)}: Enumerate the files in {appData}");
            foreach (string file in Directory.EnumerateFiles(appData))
            {
                try
                {
                    // Both paths come from Path.Combine on the same appData, so this
                    // case-insensitive comparison spares the settings file.
                    if (!file.Equals(platformsSettings, StringComparison.OrdinalIgnoreCase))
                    {
                        Logging.Logger.LogDebug($"{nameof(Bootstrap)}.{nameof(Stop)}: Delete {file}");
                        File.Delete(file);
                        Logging.Logger.LogDebug($"{nameof(Bootstrap)}.{nameof(Stop)}: {file} successfully deleted");
                    }
                }
                catch (Exception e)
                {
                    Logging.Logger.LogDebug($"{nameof(Bootstrap)}.{nameof(Stop)}: {file} delete failed:\r\n{ExceptionLooper.LoopMessage(e)}");
                }
            }
        }

        /// <summary>
        /// Returns a snapshot array of the keys, so callers can enumerate it while the monitor adds
        /// or removes platforms.
        /// </summary>
        public string[] RunningInstanceIDs { get { return runningPlatforms.Keys.ToArray(); } }

        #endregion

        #region > Private Methods <

        /// <summary>
        /// Builds a SQL Server context for a local connection detail and throws ArgumentException
        /// for a remote one before any connection string is built. Despite the nullable return
        /// type, every path either returns a new context or throws. Callers own the context and
        /// dispose it through using.
        /// </summary>
        private FlowContext? NewFlowContext(Models.ConnectionDetail connectionDetail)
        {
            if (connectionDetail.Remote)
            {
                string message = $"{nameof(Bootstrap)}.{nameof(NewFlowContext)}: connectionDetail cannot use remote connection detail to connect to a database";
                Logging.Logger.LogWarning(message);
                throw new ArgumentException("Cannot use remote connection detail to connect to a database");
            }

            // This call throws ArgumentException when DataSource or InitialCatalog is missing.
            // Every log line below goes through GetSqlConnectionStringWithBlankPassword, so the
            // stored password is not written to the log.
            SqlConnectionStringBuilder connectionString = GetSqlConnectionStringBuilder(connectionDetail);
            Logging.Logger.LogDebug($"{nameof(Bootstrap)}.{nameof(NewFlowContext)}: Called using connection string \"{GetSqlConnectionStringWithBlankPassword(connectionString)}\"");

            // ensure that we use MARS as we need it, don't rely on the connectionstring stored in the database
            // as this might not always have MARS enabled.
            Logging.Logger.LogDebug($"{nameof(Bootstrap)}.{nameof(NewFlowContext)}: Enable MARS using connection string \"{GetSqlConnectionStringWithBlankPassword(connectionString)}\"");
            connectionString.MultipleActiveResultSets = true;

            Logging.Logger.LogDebug($"{nameof(Bootstrap)}.{nameof(NewFlowContext)}: Create new {nameof(DbContextOptionsBuilder<FlowContext>)} instance");
            DbContextOptionsBuilder<FlowContext> options = new DbContextOptionsBuilder<FlowContext>();
            Logging.Logger.LogDebug($"{nameof(Bootstrap)}.{nameof(NewFlowContext)}: Call {nameof(DbContextOptionsBuilder)}.UseSqlServer using connection string \"{GetSqlConnectionStringWithBlankPassword(connectionString)}\"");
            // The password is held encrypted. It is decrypted only to build the string passed to
            // UseSqlServer, and the builder is given the encrypted form again right after.
            connectionString.Password = connectionString.Password.Decrypt();
            options.UseSqlServer(connectionString.ToString());
            connectionString.Password = connectionString.Password.Encrypt();

            Logging.Logger.LogDebug($"{nameof(Bootstrap)}.{nameof(NewFlowContext)}: Create new {nameof(FlowContext)} using connection string \"{GetSqlConnectionStringWithBlankPassword(connectionString)}\"");
            FlowContext flowContext = new FlowContext(options.Options);
            Logging.Logger.LogDebug($"{nameof(Bootstrap)}.{nameof(NewFlowContext)}: Set {nameof(flowContext.ChangeTracker)}.{nameof(flowContext.ChangeTracker.AutoDetectChangesEnabled)} to false on {nameof(FlowContext)} using connection string \"{GetSqlConnectionStringWithBlankPassword(connectionString)}\"");
            // With this off, SaveChanges no longer calls DetectChanges automatically, so modified
            // tracked entities need DetectChanges before saving.
            flowContext.ChangeTracker.AutoDetectChangesEnabled = false;

            Logging.Logger.LogDebug($"{nameof(Bootstrap)}.{nameof(NewFlowContext)}: Call {nameof(FlowContext)}.{nameof(flowContext.Database)}.SetCommandTimeout(60 * 60) using connection string \"{GetSqlConnectionStringWithBlankPassword(connectionString)}\"");
            // SetCommandTimeout takes seconds, so 60 * 60 gives each command 3600 seconds, one
            // hour.
            flowContext.Database.SetCommandTimeout(60 * 60);

            Logging.Logger.LogDebug($"{nameof(Bootstrap)}.{nameof(NewFlowContext)}: Return {nameof(FlowContext)} using connection string \"{GetSqlConnectionStringWithBlankPassword(connectionString)}\"");
            return flowContext;
        }

        /// <summary>
        /// Turns the detail's Properties into a builder. DataSource and InitialCatalog are
        /// required, and a missing one throws ArgumentException. SQL authentication is chosen only
        /// when both UserID and Password exist and neither is blank; otherwise integrated security
        /// is used and no credentials are copied.
        /// </summary>
        private SqlConnectionStringBuilder GetSqlConnectionStringBuilder(Models.ConnectionDetail connectionDetail)
        {
            // build the sql connection string
            string userId = null;
            string password = null;
            // Integrated security is the default and is only turned off in the credentials branch
            // below.
            bool integratedSecurity = true;

            // The default is the string True, which ParseEncryptOption maps to Mandatory when the
            // Encrypt property is absent.
            string encryptValue = bool.TrueString;
            string trustServerCertificateValue = null;
            string hostNameInCertificateValue = null;

            if (!connectionDetail.Properties.TryGetValue(DataSourcePropertyKey, out string dataSource)
                || !connectionDetail.Properties.TryGetValue(InitialCatalogPropertyKey, out string initialCatalog))
            {
                string message = $"{nameof(Bootstrap)}.{nameof(GetSqlConnectionStringBuilder)}: connectionDetail connection string details are invalid";
                Logging.Logger.LogWarning(message);
                throw new ArgumentException(message, nameof(connectionDetail));
            }

            // Short-circuit: Password is only looked up when UserID exists. Example: UserID app
            // with a blank Password gives containsUserNameAndPassword false, so integratedSecurity
            // stays true and neither value reaches the builder.
            if (connectionDetail.Properties.TryGetValue(UserIdPropertyKey, out userId)
                && connectionDetail.Properties.TryGetValue(PasswordPropertyKey, out password))
            {
                // username and password are present and do not contain empty values
                bool containsUserNameAndPassword = !string.IsNullOrWhiteSpace(userId) && !string.IsNullOrWhiteSpace(password);

                integratedSecurity = !containsUserNameAndPassword;
            }

            // GetValueOrDefault keeps the True default when the key is missing, while TryGetValue
            // leaves the other two values null when their keys are absent.
            encryptValue = connectionDetail.Properties.GetValueOrDefault(EncryptPropertyKey, encryptValue);
            connectionDetail.Properties.TryGetValue(TrustServerCertificatePropertyKey, out trustServerCertificateValue);
            connectionDetail.Properties.TryGetValue(HostNameInCertificatePropertyKey, out hostNameInCertificateValue);

            // TrustServerCertificate is true only for text that bool.TryParse reads as true, such
            // as true or TRUE. Yes, 1 or a missing value give false.
            SqlConnectionStringBuilder sqlConnectionStringBuilder = new SqlConnectionStringBuilder()
            {
                DataSource = dataSource,
                InitialCatalog = initialCatalog,
                IntegratedSecurity = integratedSecurity,
                Encrypt = ParseEncryptOption(encryptValue),
                TrustServerCertificate = bool.TryParse(trustServerCertificateValue, out bool trustServerCertificate) && trustServerCertificate
            };

            // HostNameInCertificate is set only when it has visible text; otherwise the builder
            // keeps its default.
            if (!string.IsNullOrWhiteSpace(hostNameInCertificateValue))
            {
                sqlConnectionStringBuilder.HostNameInCertificate = hostNameInCertificateValue;
            }

            // Credentials are copied only in SQL-authentication mode, so an integrated builder
            // carries no stored user or password.
            if (!integratedSecurity)
            {
                sqlConnectionStringBuilder.UserID = userId;
                sqlConnectionStringBuilder.Password = password;
            }

            return sqlConnectionStringBuilder;
        }

        /// <summary>
        /// Maps the text of the Encrypt property, ignoring case. Strict gives Strict; Mandatory,
        /// True or Yes give Mandatory; anything else gives Optional, including False, No, a typo or
        /// null. Example: the default True becomes Mandatory.
        /// </summary>
        private static SqlConnectionEncryptOption ParseEncryptOption(string value)
        {
            if (string.Equals(value, nameof(SqlConnectionEncryptOption.Strict), StringComparison.OrdinalIgnoreCase))
            {
                return SqlConnectionEncryptOption.Strict;
            }

            if (string.Equals(value, nameof(SqlConnectionEncryptOption.Mandatory), StringComparison.OrdinalIgnoreCase)
                || string.Equals(value, bool.TrueString, StringComparison.OrdinalIgnoreCase)
                || string.Equals(value, "Yes", StringComparison.OrdinalIgnoreCase))
            {
                return SqlConnectionEncryptOption.Mandatory;
            }

            return SqlConnectionEncryptOption.Optional;
        }

        /// <summary>
        /// Copies through the string form, so clearing Password on the copy leaves the caller's
        /// builder unchanged. The copy is used only in log messages, so the log text does not carry
        /// the stored password.
        /// </summary>
        private SqlConnectionStringBuilder GetSqlConnectionStringWithBlankPassword(SqlConnectionStringBuilder connectionString)
        {
            // create a new instance using the existing connection string
            SqlConnectionStringBuilder result = new SqlConnectionStringBuilder(connectionString.ToString());

            // clear the password
            result.Password = String.Empty;

            return result;
        }

        /// <summary>
        /// Registers a local database as a platform source. The detail must be non-null, not remote
        /// and carry DataSource and InitialCatalog. The database must also answer with an
        /// InstanceID system property; otherwise InvalidOperationException is thrown and no entry
        /// is written. The whole check-and-write runs under lockObject, including the database
        /// query, so the monitor's read of the settings file waits for it.
        /// </summary>
        public void SetConnectionString(Models.ConnectionDetail connectionDetail)
        {
            Logging.Logger.LogDebug($"Bootstrap.SetConnectionString: Called");

            if (connectionDetail == null)
            {
                Logging.Logger.LogWarning($"Bootstrap.SetConnectionString: connectionDetail cannot be null");
                throw new ArgumentNullException("connectionDetail");
            }

            if (connectionDetail.Remote)
            {
                string message = $"{nameof(Bootstrap)}.{nameof(SetConnectionString)}: connectionDetail cannot be used to deploy remote platforms";
                Logging.Logger.LogWarning(message);
                throw new ArgumentException(message, nameof(connectionDetail));
            }

            SqlConnectionStringBuilder connectionString = GetSqlConnectionStringBuilder(connectionDetail);

            lock (lockObject)
            {
                // ensure that our AppData directory exists
                if (!Directory.Exists(appData))
                {
                    Directory.CreateDirectory(appData);
                }

                // ensure that our settings file exists
                if (!File.Exists(platformsSettings))
                {
                    // Create returns an open stream, and disposing it at once releases the handle
                    // so the reads and writes below can open the file. An empty file is covered by
                    // the null fallback or the catch when it is read.
                    File.Create(platformsSettings).Dispose();
                }

                // create some references to things we need to check
                IEnumerable<Models.ConnectionDetail> instances = Array.Empty<Models.ConnectionDetail>();

                Logging.Logger.LogDebug($"{nameof(SetConnectionString)}: Call {nameof(NewFlowContext)} using connection string \"{GetSqlConnectionStringWithBlankPassword(connectionString)}\"");
                using (FlowContext flowContext = NewFlowContext(connectionDetail))
                {
                    Logging.Logger.LogDebug($"{nameof(SetConnectionString)}: Call FlowContext.GetSystemProperty(\"InstanceID\")");
                    // This value later names the platform's folder under appData; a database
                    // without it is refused in the else branch below.
                    string instanceId = flowContext.GetSystemProperty("InstanceID")?.Value;

                    if (instanceId != null)
                    {
                        Logging.Logger.LogDebug($"{nameof(SetConnectionString)}: Call {nameof(File)}.{nameof(File.ReadAllLines)}(\"{platformsSettings}\")");
                        try
                        {
                            // The file is read only after the database check has passed. Any read
                            // or parse failure falls back to the empty array, so a corrupt file is
                            // replaced by one that holds just the new entry.
                            instances = JsonConvert.DeserializeObject<Models.ConnectionDetail[]>(File.ReadAllText(platformsSettings)) ?? Array.Empty<Models.ConnectionDetail>();
                        }
                        catch (Exception) { } // we have either not been able to read the file or deserialize the file
                                              // both of which should result in defaulting to an empty array

                        Logging.Logger.LogDebug($"{nameof(SetConnectionString)}: Check for any instance having DataSource \"{connectionString.DataSource}\" and InitialCatalog \"{connectionString.InitialCatalog}\"");
                        // Matching ignores case on DataSource and InitialCatalog and skips remote
                        // entries, so the same database registered with different casing counts as
                        // already present.
                        Models.ConnectionDetail instance = instances
                                                            .FirstOrDefault(instance => IsInstanceMatchingDataSourceAndInitialCatalog(instance, connectionString.DataSource, connectionString.InitialCatalog));
                        bool instanceExists = instance != null;

                        if (instanceExists)
                        {
                            // get security settings from the most recent version of the instance
                            bool hasSecurityChanged = IsNewInstanceSecurityDifferentToExistingInstanceSecurity(connectionString.UserID, connectionString.Password, connectionString.IntegratedSecurity, instance);

                            if (hasSecurityChanged)
                            {
                                // Every matching entry is removed, not just the first, so after
                                // re-registering with new credentials one entry remains for that
                                // database, and it is written last.
                                List<Models.ConnectionDetail> cleansedInstances = instances.ToList();
                                cleansedInstances.RemoveAll(instance => IsInstanceMatchingDataSourceAndInitialCatalog(instance, connectionString.DataSource, connectionString.InitialCatalog));
                                instances = cleansedInstances;
                                instanceExists = false;
                            }
                        }

                        if (!instanceExists)
                        {
                            Logging.Logger.LogDebug($"{nameof(SetConnectionString)}: Append \"{GetSqlConnectionStringWithBlankPassword(connectionString)}\" to {platformsSettings}");
                            // Writes the whole array back with the caller's detail appended
                            // exactly as supplied; the monitor picks it up on its next pass.
                            File.WriteAllText(platformsSettings, JsonConvert.SerializeObject(instances.Append(connectionDetail)));
                            Logging.Logger.LogDebug($"{nameof(SetConnectionString)}: Append \"{GetSqlConnectionStringWithBlankPassword(connectionString)}\" to {platformsSettings} successful");
                        }
                    }
                    else
                    {
                        string message = $"{nameof(Bootstrap)}.{nameof(SetConnectionString)}: database \"{connectionString.InitialCatalog}\" on \"{connectionString.DataSource}\" has no InstanceID system property, so it is not a Flow instance database";
                        Logging.Logger.LogWarning(message);
                        throw new InvalidOperationException(message);
                    }
                }
            }
        }

        /// <summary>
        /// Decides whether a stored entry's authentication differs from the new one by reading the
        /// stored IntegratedSecurity text. Examples: with no stored key, a new integrated login
        /// gives false and a new SQL login gives true; stored text yes fails bool.TryParse and
        /// gives true; stored true with a new integrated login gives false; stored false with a new
        /// SQL login compares UserID and Password by ordinal equality.
        /// </summary>
        private static bool IsNewInstanceSecurityDifferentToExistingInstanceSecurity(string userId, string password, bool integratedSecurity, Models.ConnectionDetail instance)
        {
            if (!instance.Properties.TryGetValue(IntegratedSecurityPropertyKey, out string integratedSecurityProperty))
            {
                return !integratedSecurity;
            }

            if (!bool.TryParse(integratedSecurityProperty, out bool existingIntegratedSecurity))
            {
                return true;
            }

            if (existingIntegratedSecurity != integratedSecurity)
            {
                return true;
            }

            if (integratedSecurity)
            {
                return false;
            }

            if (!instance.Properties.TryGetValue(UserIdPropertyKey, out string existingUserId)
                || !instance.Properties.TryGetValue(PasswordPropertyKey, out string existingPassword))
            {
                return true;
            }

            return !(string.Equals(existingUserId, userId) && string.Equals(existingPassword, password));
        }

        /// <summary>
        /// A null entry throws ArgumentNullException. A remote entry, or one lacking either key,
        /// never matches. Both values compare ignoring case, so a stored DB01 with Flow matches
        /// db01 with FLOW.
        /// </summary>
        private static bool IsInstanceMatchingDataSourceAndInitialCatalog(Models.ConnectionDetail instance, string dataSource, string initialCatalog)
        {
            if (instance == null)
            {
                Logging.Logger.LogWarning($"{nameof(Bootstrap)}.{nameof(IsInstanceMatchingDataSourceAndInitialCatalog)}: instance cannot be null");
                throw new ArgumentNullException(nameof(instance));
            }

            // only applies to local instances
            if (!instance.Remote)
            {
                // check if the data source matches
                if ((instance.Properties?.ContainsKey(DataSourcePropertyKey) ?? false)
                    && instance.Properties[DataSourcePropertyKey].Equals(dataSource, StringComparison.OrdinalIgnoreCase))
                {
                    // check if the initial catalog matches
                    if (instance.Properties?.ContainsKey(InitialCatalogPropertyKey) ?? false)
                    {
                        return instance.Properties[InitialCatalogPropertyKey].Equals(initialCatalog, StringComparison.OrdinalIgnoreCase);
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Runs until cancelled, one pass about every five seconds. Each pass reads the settings
        /// file under the lock and works out an instance ID, a package ID and an unpack action for
        /// every entry. It restarts a platform when its package changed or its process is gone, and
        /// queues local entries with no active platform on this machine for removal. An exception
        /// in one entry is logged and the loop moves on; an exception elsewhere in the pass is
        /// logged, and the next pass starts without the delay.
        /// </summary>
        private void MonitorPlatforms()
        {
            Logging.Logger.LogDebug($"{nameof(Bootstrap)}.{nameof(MonitorPlatforms)}: Called");

            // Both maps survive across passes. platformPackages maps a remote instance ID to the
            // package ID last downloaded, so an unchanged package is not fetched again.
            // unpackedRemotePlatforms maps a remote entry's Name to the instance ID it was
            // unpacked for, so the platform can be stopped once that entry disappears.
            Dictionary<string, int> platformPackages = new Dictionary<string, int>();
            Dictionary<string, string> unpackedRemotePlatforms = new Dictionary<string, string>();

            while (!cancellationTokenSource.IsCancellationRequested)
            {
                try
                {
                    List<Models.ConnectionDetail> instances = new List<Models.ConnectionDetail>();

                    // lock while we read the settings file
                    lock (lockObject)
                    {
                        Logging.Logger.LogDebug($"{nameof(Bootstrap)}.{nameof(MonitorPlatforms)}: Check if '{platformsSettings}' exists");
                        if (File.Exists(platformsSettings))
                        {
                            Logging.Logger.LogDebug($"{nameof(Bootstrap)}.{nameof(MonitorPlatforms)}: Read all contents of '{platformsSettings}' into the instances array");
                            try
                            {
                                // A failed read or parse leaves the list empty. That pass then
                                // visits no entry, so local platforms keep running, but remote
                                // platforms tracked in unpackedRemotePlatforms are stopped by the
                                // cleanup at the end because no entry names them.
                                instances = JsonConvert.DeserializeObject<List<Models.ConnectionDetail>>(File.ReadAllText(platformsSettings)) ?? new List<Models.ConnectionDetail>();
                            }
                            catch (Exception)
                            {
                                Logging.Logger.LogWarning("Unable to read the bootstrap settings file");
                            }
                        }
                    }

                    // platformId is set only by remote entries and is read only for remote
                    // entries, right after being set. instanceIndex is a 1-based position used in
                    // log messages.
                    int platformId = -1;
                    int instanceIndex = 1;

                    Logging.Logger.LogDebug($"{nameof(Bootstrap)}.{nameof(MonitorPlatforms)}: Get all running processes");
                    Process[] runningProcesses = Process.GetProcesses();

                    Logging.Logger.LogDebug($"{nameof(Bootstrap)}.{nameof(MonitorPlatforms)}: Create a list that will hold all of the instances that need to be removed");
                    List<Models.ConnectionDetail> instancesToRemove = new List<Models.ConnectionDetail>();

                    Logging.Logger.LogDebug($"{nameof(Bootstrap)}.{nameof(MonitorPlatforms)}: Enumerate through all of the instances");
                    foreach (Models.ConnectionDetail connectionDetail in instances)
                    {
                        try
                        {
                            string instanceID = null;
                            // When no package is found this stays -2, so the comparison with a
                            // tracked platform's PackageID normally sees a change and stops that
                            // platform.
                            int packageID = -2;

                            bool wasPackageFound = false;
                            Action<string> unpackPackageAction = null;

                            if (connectionDetail.Remote)
                            {
                                Logging.Logger.LogDebug($"{nameof(Bootstrap)}.{nameof(MonitorPlatforms)}: Instance connection detail {instanceIndex} is configured as a remote platform");

                                // make sure a name has been specified
                                if (!connectionDetail.Properties.TryGetValue("Name", out string name) || string.IsNullOrWhiteSpace(name))
                                {
                                    string message = $"Bootstrap.SetConnectionString: Remote platforms must have a name specified in the connection details";
                                    Logging.Logger.LogWarning(message);
                                    continue;
                                }

                                // make sure a remote uri is given
                                if (connectionDetail.Properties.TryGetValue("Uri", out string uriProperty)
                                    && Uri.IsWellFormedUriString(uriProperty, UriKind.Absolute))
                                {
                                    // Asks the remote service for the platforms registered under
                                    // this name. The request is blocked on with .Result, so an
                                    // HTTP failure or a cancellation surfaces as an
                                    // AggregateException, which the per-entry catch logs.
                                    Uri remotePlatformUri = new Uri(uriProperty, UriKind.Absolute).UriCombine("remotePlatforms?name=" + name);

                                    Logging.Logger.LogDebug($"{nameof(Bootstrap)}.{nameof(MonitorPlatforms)}: Connect to {remotePlatformUri.AbsoluteUri} to retrieve remote platform instance details");
                                    RemotePlatform[] remotePlatformInstances = JsonConvert.DeserializeObject<RemotePlatform[]>(HttpClientHelper.GetJsonStringAsync(remotePlatformUri.AbsoluteUri, cancellationTokenSource.Token).Result);

                                    // The service may return several platforms; only the one whose
                                    // Name equals this entry's name, ignoring case, is used.
                                    RemotePlatform remotePlatformInstance = remotePlatformInstances?.FirstOrDefault(e => e.Name.Equals(name, StringComparison.OrdinalIgnoreCase));
                                    wasPackageFound = remotePlatformInstance != null;
                                    if (wasPackageFound)
                                    {
                                        instanceID = remotePlatformInstance.InstanceId;
                                        packageID = remotePlatformInstance.PackageId;
                                        platformId = remotePlatformInstance.PlatformId;

                                        // Downloads only when needed: if platformPackages already
                                        // records this package ID for the instance and its folder
                                        // still exists, the action returns at once. Otherwise it
                                        // fetches the bytes, unpacks them into the folder and only
                                        // then updates both maps, so a failed download is retried
                                        // next pass. Example: with package 12 recorded and the
                                        // folder present it does nothing, but package 13 from the
                                        // service downloads again.
                                        unpackPackageAction = (unpackPath) =>
                                        {
                                            Uri remotePlatformDownloadPackageUri = new Uri(uriProperty, UriKind.Absolute).UriCombine("remotePlatforms", $"{remotePlatformInstance.PlatformId}", "package");

                                            // make sure that we do not already have this version of the package downloaded
                                            if (platformPackages.TryGetValue(instanceID, out int lastDeployedPackage)
                                                && lastDeployedPackage == packageID)
                                            {
                                                if (Directory.Exists(unpackPath))
                                                {
                                                    Logging.Logger.LogDebug($"{nameof(Bootstrap)}.{nameof(MonitorPlatforms)}: Download platform package from {remotePlatformDownloadPackageUri.AbsoluteUri} not required as the package has already been downloaded to {unpackPath}");
                                                    return;
                                                }
                                            }

                                            Logging.Logger.LogDebug($"{nameof(Bootstrap)}.{nameof(MonitorPlatforms)}: Download platform package from {remotePlatformDownloadPackageUri.AbsoluteUri}");
                                            HttpClientHelper.GetByteArrayAsync(remotePlatformDownloadPackageUri.AbsoluteUri).Result.Unpack(unpackPath);

                                            platformPackages[instanceID] = packageID;
                                            unpackedRemotePlatforms[name] = instanceID;
                                        };
                                    }
                                    else
                                    {
                                        string message = $"{nameof(Bootstrap)}.{nameof(SetConnectionString)}: Could not find a remote platform deployed for '{name}'";
                                        Logging.Logger.LogWarning(message);
                                        continue;
                                    }
                                }
                                else
                                {
                                    string message = $"Bootstrap.SetConnectionString: The uri is not defined or a well formed uri";
                                    Logging.Logger.LogWarning(message);
                                    // A name with no matching remote platform only skips the entry
                                    // with a warning, but a missing or relative Uri throws, and
                                    // the generic catch logs it as an error for this entry.
                                    throw new Exception(message);
                                }
                            }
                            else
                            {
                                Logging.Logger.LogDebug($"{nameof(Bootstrap)}.{nameof(MonitorPlatforms)}: Instance connection detail {instanceIndex} is configured as a normal platform");

                                // Local entries are checked against their own database on every
                                // pass. NewFlowContext throws when DataSource or InitialCatalog is
                                // missing, and the generic catch logs that.
                                using (FlowContext flowContext = NewFlowContext(connectionDetail))
                                {
                                    Logging.Logger.LogDebug($"{nameof(Bootstrap)}.{nameof(MonitorPlatforms)}: Call flowContext.GetSystemProperty with Name=InstanceID");
                                    instanceID = flowContext.GetSystemProperty("InstanceID")?.Value;

                                    if (instanceID != null)
                                    {
                                        Logging.Logger.LogDebug($"{nameof(Bootstrap)}.{nameof(MonitorPlatforms)}: Retrieve all platforms for instance '{instanceID}'");
                                        // Filtering happens in memory after ToArray, so
                                        // IsLocalHost runs as ordinary code on each loaded
                                        // platform.
                                        Platform[] allPlatformsForInstance = flowContext.Platforms
                                                                            .Include(e => e.PlatformType)
                                                                            .ToArray();

                                        Logging.Logger.LogDebug($"{nameof(Bootstrap)}.{nameof(MonitorPlatforms)}: Check if there are any platforms deployed to the current machine for instance '{instanceID}'");
                                        // Only the first active, non-remote platform that
                                        // IsLocalHost accepts counts, and its type's PackageID
                                        // decides what this machine runs. If none qualifies, the
                                        // instance is treated as undeployed and dropped further
                                        // down.
                                        Platform activePlatformForCurrentMachine = allPlatformsForInstance
                                                                                    .FirstOrDefault(e => e.Active && !e.Remote && e.IsLocalHost());

                                        wasPackageFound = activePlatformForCurrentMachine != null;
                                        if (wasPackageFound)
                                        {
                                            packageID = activePlatformForCurrentMachine.PlatformType.PackageID;
                                        }

                                        // Opens a fresh context when the action is called, because
                                        // the context above has been disposed by then. First
                                        // throws InvalidOperationException if the package row is
                                        // gone, and the catch below logs it.
                                        unpackPackageAction = (unpackPath) =>
                                        {
                                            using (FlowContext unpackContext = NewFlowContext(connectionDetail))
                                            {
                                                Package package = unpackContext.Packages.First(e => e.PackageID == packageID);
                                                package.Unpack(unpackPath);
                                            }
                                        };
                                    }
                                }
                            }

                            Logging.Logger.LogDebug($"{nameof(Bootstrap)}.{nameof(MonitorPlatforms)}: Get bootstrap path");
                            string baseAssemblyPath = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);

                            Logging.Logger.LogDebug($"{nameof(Bootstrap)}.{nameof(MonitorPlatforms)}: Get platform path for instance '{instanceID}'");
                            // The instance ID doubles as the folder name, so StopPlatform derives
                            // the same appData path when it deletes the folder.
                            string instancePlatformPath = Path.Combine(appData, instanceID);
                            Logging.Logger.LogDebug($"{nameof(Bootstrap)}.{nameof(MonitorPlatforms)}: Platform path for instance '{instanceID}' set to '{instancePlatformPath}'");

                            Logging.Logger.LogDebug($"{nameof(Bootstrap)}.{nameof(MonitorPlatforms)}: Get platform executable path for instance '{instanceID}'");
                            string serviceExe = Path.Combine(instancePlatformPath, "Flow Platform.dll");
                            Logging.Logger.LogDebug($"{nameof(Bootstrap)}.{nameof(MonitorPlatforms)}: Platform executable path for instance '{instanceID}' set to '{serviceExe}'");

                            Process platformProcess = null;

                            Logging.Logger.LogDebug($"{nameof(Bootstrap)}.{nameof(MonitorPlatforms)}: Check if we are aware of any platforms running on the current machine for instance '{instanceID}'");
                            // Picks up the process this loop launched earlier for the instance;
                            // null means nothing is tracked and a start is due.
                            if (runningPlatforms.ContainsKey(instanceID))
                            {
                                Logging.Logger.LogDebug($"{nameof(Bootstrap)}.{nameof(MonitorPlatforms)}: Found a platform that we are aware of running on the current machine for instance '{instanceID}'");
                                platformProcess = runningPlatforms[instanceID]?.PlatformProcess;
                            }

                            // Example: the instance runs package 7 and the database now names
                            // package 8, so StopPlatform stops the process, deletes its folder and
                            // forgets the instance. platformProcess still refers to the disposed
                            // process, so HasExited below throws an InvalidOperationException
                            // saying no process is associated. The filtered catch passes over it
                            // without logging, and package 8 starts on the next pass.
                            if (runningPlatforms.ContainsKey(instanceID))
                            {
                                // Check if the deployment version doesn't match the package version we are running
                                if ((runningPlatforms[instanceID]?.PackageID ?? -1) != packageID)
                                {
                                    Logging.Logger.LogDebug($"{nameof(Bootstrap)}.{nameof(MonitorPlatforms)}: The platform running on the current machine for instance '{instanceID}''s package has changed, call {nameof(StopPlatform)}");
                                    StopPlatform(instanceID);
                                }
                            }

                            if (wasPackageFound)
                            {
                                // A platform is started only when none is tracked or the tracked
                                // one has exited; a live process is left alone unless its package
                                // changed above.
                                if (platformProcess == null || platformProcess.HasExited)
                                {
                                    Logging.Logger.LogDebug($"{nameof(Bootstrap)}.{nameof(MonitorPlatforms)}: Check if '{instancePlatformPath}' exists");
                                    // Check if the folder exists
                                    if (!Directory.Exists(instancePlatformPath))
                                    {
                                        Logging.Logger.LogDebug($"{nameof(Bootstrap)}.{nameof(MonitorPlatforms)}: Create '{instancePlatformPath}'");
                                        Directory.CreateDirectory(instancePlatformPath);
                                    }

                                    Logging.Logger.LogDebug($"{nameof(Bootstrap)}.{nameof(MonitorPlatforms)}: Unpack the Platform package to '{instancePlatformPath}'");
                                    if (unpackPackageAction == null)
                                    {
                                        Logging.Logger.LogError($"Unable to unpack instance defined in connection detail {instanceIndex}, no unpack action is defined");
                                        instanceIndex++;
                                        continue;
                                    }

                                    // unpack the package
                                    unpackPackageAction(instancePlatformPath);

                                    Logging.Logger.LogDebug($"{nameof(Bootstrap)}.{nameof(MonitorPlatforms)}: Get Platform settings path for instance '{instanceID}'");
                                    string platformSettingsPath = Path.Combine(instancePlatformPath, "Platform.settings");
                                    Logging.Logger.LogDebug($"{nameof(Bootstrap)}.{nameof(MonitorPlatforms)}: Platform settings path for instance '{instanceID}' set to '{platformSettingsPath}'");

                                    // Write the connection string
                                    Logging.Logger.LogDebug($"{nameof(Bootstrap)}.{nameof(MonitorPlatforms)}: Write the connection string to '{platformSettingsPath}'");
                                    // The platform gets its own copy of the connection detail as
                                    // JSON in its working folder, written with the constructor's
                                    // default settings. The password stays in the form it has in
                                    // the settings file.
                                    File.WriteAllText(platformSettingsPath, JsonConvert.SerializeObject(connectionDetail));

                                    Logging.Logger.LogDebug($"{nameof(Bootstrap)}.{nameof(MonitorPlatforms)}: Start the 'dotnet' process for '{serviceExe}'");
                                    string utilitiesPath = Path.Combine(baseAssemblyPath, "Utilities");
                                    // These are the arguments Bootstrap itself was started with.
                                    // They are checked for the debug switches and also forwarded
                                    // to the platform below.
                                    string[] args = Program.Args;

                                    // allows us to use the local Utilities code during debugging
                                    bool launchedFromVS = args.Any(e => e.Equals("-StandaloneDebug", StringComparison.OrdinalIgnoreCase) || e.Equals("-LaunchedFromVS", StringComparison.OrdinalIgnoreCase));
                                    // For debug launches, the Utilities folder is resolved against
                                    // the current directory's parent, using a service or daemon
                                    // folder name chosen by OS, instead of the folder next to this
                                    // assembly.
                                    if (launchedFromVS)
                                    {
                                        string serviceName = Environment.OSVersion.Platform switch
                                        {
                                            PlatformID.Win32NT => "Bootstrap Service",
                                            _ => "Bootstrap Daemon",
                                        };
                                        utilitiesPath = Path.Combine("..", serviceName, "Utilities");
                                        utilitiesPath = Path.GetFullPath(utilitiesPath);
                                    }

                                    // Example command line: dotnet followed by the quoted path of
                                    // Flow Platform.dll in the instance folder, then
                                    // -BootstrapUtilitiesPath with the quoted utilities path. A
                                    // remote entry adds -remote -platformId 5, then -proxyport
                                    // 4055 and Bootstrap's own arguments follow. The two paths are
                                    // quoted because the arguments are joined with single spaces
                                    // and the file name itself contains a space.
                                    List<string> arguments = new List<string>(new string[]
                                    {
                                        $"\"{serviceExe}\"",
                                        $"-BootstrapUtilitiesPath \"{utilitiesPath}\"",
                                    });

                                    // configure the remote platform
                                    if (connectionDetail.Remote)
                                    {
                                        arguments.Add("-remote");
                                        arguments.Add($"-platformId {platformId}");
                                    }

                                    // always add the -proxyport on all platforms
                                    // webserver will ignore it if it is not set to true
                                    arguments.Add("-proxyport 4055");

                                    // append all of the arguments specified when launching bootstrap
                                    arguments.AddRange(args);

                                    // configure the process start info
                                    ProcessStartInfo processStartInfo = new ProcessStartInfo(
                                        "dotnet",
                                        string.Join(' ', arguments)
                                    );

                                    // configure the process, releasing the one that exited
                                    platformProcess?.Dispose();
                                    platformProcess = new Process();

                                    processStartInfo.CreateNoWindow = true;
                                    processStartInfo.ErrorDialog = false;
                                    processStartInfo.RedirectStandardError = true;  // to allow us to log errors
                                    processStartInfo.RedirectStandardInput = true;  // to allow us to send the 'signal to shutdown'
                                    processStartInfo.RedirectStandardOutput = true; // to allow us to log errors
                                    processStartInfo.UseShellExecute = false;       // to allow us to redirect the output streams for logging
                                    processStartInfo.WindowStyle = ProcessWindowStyle.Hidden;

                                    // Platform output and error lines are echoed to this process's
                                    // console, not to the logger. These events only fire once the
                                    // asynchronous reads below have been started.
                                    platformProcess.OutputDataReceived += (object sender, DataReceivedEventArgs e) => Console.WriteLine(e.Data);
                                    platformProcess.ErrorDataReceived += (object sender, DataReceivedEventArgs e) => Console.WriteLine(e.Data);

                                    platformProcess.StartInfo = processStartInfo;
                                    // StartInfo holds this same object, so setting
                                    // WorkingDirectory after the assignment still applies at
                                    // Start, and the platform runs inside its own folder next to
                                    // its Platform.settings.
                                    processStartInfo.WorkingDirectory = instancePlatformPath;

                                    // start the process
                                    platformProcess.Start();
                                    // The redirected streams must be drained, and starting the
                                    // asynchronous reads right after Start keeps the platform from
                                    // stalling on a full pipe. The process is then recorded with
                                    // its PackageID, which the next pass compares against to
                                    // detect a package change.
                                    platformProcess.BeginErrorReadLine();
                                    platformProcess.BeginOutputReadLine();

                                    // Store the service info
                                    runningPlatforms[instanceID] = new PlatformProcessInfo()
                                    {
                                        InstanceID = instanceID,
                                        PackageID = packageID,
                                        PlatformProcess = platformProcess
                                    };
                                }
                            }
                            else if (!wasPackageFound && !connectionDetail.Remote)
                            {
                                // Only local entries reach this branch, and only when their
                                // database has an InstanceID but no active platform for this
                                // machine; remote entries without a package already left through
                                // continue. As a result, a database registered before any platform
                                // is deployed to this machine is dropped from the settings file on
                                // the first pass.
                                Logging.Logger.LogDebug($"{nameof(Bootstrap)}.{nameof(MonitorPlatforms)}: The platform for instance '{instanceID}' that is still running on the current machine has been undeployed or removed from this machine");

                                // ensure the service is not running
                                Logging.Logger.LogDebug($"{nameof(Bootstrap)}.{nameof(MonitorPlatforms)}: Call {nameof(StopPlatform)} for instance '{instanceID}'");
                                StopPlatform(instanceID);

                                // add the instance to the list of instances to remove from the settings file
                                Logging.Logger.LogDebug($"{nameof(Bootstrap)}.{nameof(MonitorPlatforms)}: Add instance '{instanceID}''s connection details to the list of instances to be removed from the current machine");
                                // Queued rather than removed now, because the list is being
                                // enumerated by the surrounding foreach.
                                instancesToRemove.Add(connectionDetail);
                            }
                        }
                        catch (InvalidOperationException ex)
                        {
                            // The no-associated-process message comes from HasExited on a process
                            // disposed earlier in the same pass and is not logged. Other
                            // InvalidOperationExceptions, such as First finding no package, are
                            // logged.
                            if (!ex.Message.Contains("No process is associated with this object."))
                            {
                                Logging.Logger.LogError($"Unable to read instance connection detail {instanceIndex}:\r\n\r\n{ex}");
                            }
                        }
                        catch (Exception ex)
                        {
                            Logging.Logger.LogError($"Unable to read instance connection detail{instanceIndex}:\r\n\r\n{ex}");
                        }

                        instanceIndex++;
                    }

                    // remove any of the details that have no package at the moment
                    if (instancesToRemove.Any())
                    {
                        // The file is read again inside the lock, so entries that
                        // SetConnectionString added during this pass are kept. An entry is removed
                        // when it is local and holds every key and value of a queued detail,
                        // compared with ordinal string equality. A read or parse failure skips the
                        // rewrite.
                        lock (lockObject)
                        {
                            if (File.Exists(platformsSettings))
                            {
                                Logging.Logger.LogDebug($"{nameof(Bootstrap)}.{nameof(MonitorPlatforms)}: Remove unused instances from the settings file '{platformsSettings}'");
                                try
                                {
                                    instances = JsonConvert.DeserializeObject<List<Models.ConnectionDetail>>(File.ReadAllText(platformsSettings)) ?? new List<Models.ConnectionDetail>();

                                    foreach (Models.ConnectionDetail instanceToBeRemoved in instancesToRemove)
                                    {
                                        instances.RemoveAll(e => !e.Remote && instanceToBeRemoved.Properties.All(property =>
                                                                                                                e.Properties.ContainsKey(property.Key) && e.Properties[property.Key] == property.Value));
                                    }

                                    File.WriteAllText(platformsSettings, JsonConvert.SerializeObject(instances));
                                }
                                catch (Exception) { }
                            }

                        }
                    }

                    // stop remote platforms not relevant anymore
                    if (unpackedRemotePlatforms.Any())
                    {
                        // This compares against instances, which is the list re-read during
                        // removal when that happened and otherwise the list read at the start of
                        // the pass. A remote platform whose Name no longer appears in any entry is
                        // stopped and both maps forget it, so re-adding the name later downloads
                        // the package again. Iterating over ToArray lets the loop remove entries
                        // from the dictionary it walks.
                        Logging.Logger.LogDebug($"{nameof(Bootstrap)}.{nameof(MonitorPlatforms)}: Stop running remote instances that are not defined in the settings file '{platformsSettings}' anymore");
                        foreach (var unpackedRemotePlatform in unpackedRemotePlatforms.ToArray())
                        {
                            if (!instances.Any(e => e.Properties.TryGetValue("Name", out string name) && name.Equals(unpackedRemotePlatform.Key, StringComparison.OrdinalIgnoreCase)))
                            {
                                StopPlatform(unpackedRemotePlatform.Value);
                                platformPackages.Remove(unpackedRemotePlatform.Value);
                                unpackedRemotePlatforms.Remove(unpackedRemotePlatform.Key);
                            }
                        }
                    }

                    // Wait(token) throws OperationCanceledException as soon as Stop cancels,
                    // ending the delay at once. The catch below swallows it, and the loop
                    // condition then ends the method.
                    Task.Delay(5000).Wait(cancellationTokenSource.Token);
                }
                catch (OperationCanceledException) {   /* ignore tasks being cancelled */ }
                catch (Exception ex)
                {
                    Logging.Logger.LogError($"Monitor platforms failed:\r\n\r\n{ex}");
                }
            }
        }

        /// <summary>
        /// Does nothing for an instance that is not tracked. Otherwise it writes a line to the
        /// process's redirected standard input to ask it to quit, waits up to 35 seconds, kills it
        /// if it is still running and disposes it. It then tries to delete the instance folder and
        /// only after that drops the instance from runningPlatforms.
        /// </summary>
        private void StopPlatform(string instanceID)
        {
            Logging.Logger.LogDebug($"{nameof(Bootstrap)}.{nameof(StopPlatform)}: Called for instance '{instanceID}'");

            Logging.Logger.LogDebug($"{nameof(Bootstrap)}.{nameof(StopPlatform)}: Check if instance '{instanceID}' is in the list of running processes");
            if (!runningPlatforms.ContainsKey(instanceID))
            {
                Logging.Logger.LogDebug($"{nameof(Bootstrap)}.{nameof(StopPlatform)}: Instance '{instanceID}' is not in the list of running processes");
                return;
            }

            Logging.Logger.LogDebug($"{nameof(Bootstrap)}.{nameof(StopPlatform)}: Get Platform path for instance '{instanceID}'");
            string instancePlatformPath = Path.Combine(appData, instanceID);
            Logging.Logger.LogDebug($"{nameof(Bootstrap)}.{nameof(StopPlatform)}: Platform path for instance '{instanceID}' set to '{instancePlatformPath}'");

            Logging.Logger.LogDebug($"{nameof(Bootstrap)}.{nameof(StopPlatform)}: Get Platform process for instance '{instanceID}'");
            Process platformProcess = runningPlatforms[instanceID].PlatformProcess;

            // ask the platform process to shutdown, then wait up to 35 seconds
            try
            {
                Logging.Logger.LogDebug($"{nameof(Bootstrap)}.{nameof(StopPlatform)}: Write a line to Platform process's StandardInput stream for instance '{instanceID}' to signal shutdown");
                // Any failure here, such as a process that already exited, is logged, and the exit
                // check below still runs.
                platformProcess.StandardInput.WriteLine(); // we write this, so the process can close due to this signal

                Logging.Logger.LogDebug($"{nameof(Bootstrap)}.{nameof(StopPlatform)}: Wait up to 35 seconds for instance '{instanceID}''s Platform process to exit");
                platformProcess.WaitForExit(35000); // wait for the process to exit 35 seconds
            }
            catch (Exception e)
            {
                Logging.Logger.LogDebug($"{nameof(Bootstrap)}.{nameof(StopPlatform)}: Something went wrong while shutting down instance '{instanceID}''s Platform process:\r\n{e}");
            }

            // If it hasn't exited, we force kill
            Logging.Logger.LogDebug($"{nameof(Bootstrap)}.{nameof(StopPlatform)}: Check if instance '{instanceID}''s Platform process has exited");
            if (!platformProcess.HasExited)
            {
                // Force kill
                Logging.Logger.LogDebug($"{nameof(Bootstrap)}.{nameof(StopPlatform)}: Instance '{instanceID}''s Platform process hasn't exited, force kill on process");
                // Kill() without arguments ends only this process, not any children it started.
                platformProcess.Kill();
            }

            // Dispose the process
            Logging.Logger.LogDebug($"{nameof(Bootstrap)}.{nameof(StopPlatform)}: Dispose of instance '{instanceID}''s Platform process");
            platformProcess.Dispose();

            Logging.Logger.LogDebug($"{nameof(Bootstrap)}.{nameof(StopPlatform)}: Cleanup instance '{instanceID}''s Platform files and folders");
            int index = 0;
            // index runs from 0 through 10, so there are at most 11 delete attempts with a one
            // second pause after each, about 11 seconds at worst. The pause also follows a
            // successful delete, after which the Exists check ends the loop.
            while (index <= 10 && Directory.Exists(instancePlatformPath))
            {
                try
                {
                    // Delete the instance folder
                    Logging.Logger.LogDebug($"{nameof(Bootstrap)}.{nameof(StopPlatform)}: Try delete instance '{instanceID}''s Platform folder '{instancePlatformPath}'");
                    Directory.Delete(instancePlatformPath, true);
                }
                catch (Exception e)
                {
                    Logging.Logger.LogDebug($"{nameof(Bootstrap)}.{nameof(StopPlatform)}: Could not delete instance '{instanceID}''s Platform folder '{instancePlatformPath}':\r\n{e}");
                }

                index++;
                Task.Delay(1000).Wait();
            }

            // Stop tracking the process
            runningPlatforms.TryRemove(instanceID, out _);

            Logging.Logger.LogDebug($"{nameof(Bootstrap)}.{nameof(StopPlatform)}: Called for instance '{instanceID}' successfully");
        }

        /// <summary>
        /// Set in the constructor to the Bootstrap working folder, which holds Platforms.settings
        /// and one subfolder per instance.
        /// </summary>
        private string appData;
        /// <summary>
        /// Full path of Platforms.settings; reads and writes of it happen under lockObject.
        /// </summary>
        private string platformsSettings;
        /// <summary>
        /// Null until Start runs; Stop waits on it.
        /// </summary>
        private Task monitorPlatformsTask;

        #endregion

        #region > Constants <

        /// <summary>
        /// Keys looked up in a connection detail's Properties. The JSON settings leave dictionary
        /// keys as they are, so the stored keys keep exactly this spelling.
        /// </summary>
        private const string DataSourcePropertyKey = "DataSource";
        private const string InitialCatalogPropertyKey = "InitialCatalog";
        private const string IntegratedSecurityPropertyKey = "IntegratedSecurity";
        private const string UserIdPropertyKey = "UserID";
        private const string PasswordPropertyKey = "Password";
        private const string EncryptPropertyKey = "Encrypt";
        private const string TrustServerCertificatePropertyKey = "TrustServerCertificate";
        private const string HostNameInCertificatePropertyKey = "HostNameInCertificate";

        #endregion
    }

}
