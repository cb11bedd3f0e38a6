/*
 * Extends the Entity Framework context with helper operations. It reads and writes typed system
 * properties stored as invariant-culture strings, converts UTC times into the configured time
 * zone, and decides whether a user may see a chart, dashboard or form by walking folder
 * hierarchies with raw SQL. It also loads limit plugin types from package assemblies and aligns a
 * UTC timestamp to the start of its time-scheme interval. The time zone is read from the
 * TimeZoneID system property, cached on the instance, and used by GetFromDate for the Daily to
 * Yearly intervals. The authorization overloads share one rule: Administrators members pass, items
 * without a folder pass, and otherwise the folder chain must have no groups or a group holding the
 * user.
 */
using Flow.Data;
using Flow.Logging;
using Flow.Plugin.Limit;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Internal;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;

namespace Flow.Data
{
    public partial class FlowContext : DbContext
    {
        /// <summary>
        /// Cache for the TimeZoneInfo property; it stays null until a TimeZoneID system property is
        /// found, so while that property is missing the lookup runs again on every get.
        /// </summary>
        private TimeZoneInfo _timeZoneInfo = null;

        /// <summary>
        /// Builds a JSON description of this instance from the Instance and InstanceID system
        /// properties (typed through GetPropertyValue) and the passed data source name. It also
        /// adds one entry per user reached through groups named Administrators, holding that user's
        /// Email property value, or an empty string when the property is absent or blank.
        /// </summary>
        public string GetDataSourceInstanceDetails(string DataSourceName)
        {
            List<object> Administrators = new List<object>();

            // The Include loads each user's properties together with the user, so the
            // FirstOrDefault below searches the loaded collection.
            foreach (Username Element in Groups.Where(e => e.Name == "Administrators").SelectMany(e => e.GroupsUsernames.Select(el => el.Username)).Include(e => e.UsernameProperties))
            {
                string Email = "";
                // nameof(Email) yields the literal text "Email", which is matched exactly against
                // UsernameProperty.Name.
                UsernameProperty EmailProperty = Element.UsernameProperties.FirstOrDefault((UsernameProperty element) => element.Name == nameof(Email));

                if (EmailProperty != null && !string.IsNullOrWhiteSpace(EmailProperty.Value))
                {
                    Email = EmailProperty.Value;
                }

                // Anonymous objects serialize with their member names, so UsernameID and
                // EmailAddress become the JSON keys of each administrator entry.
                Administrators.Add(new
                {
                    UsernameID = Element.UsernameID,
                    EmailAddress = Email
                });
            }

            return JsonConvert.SerializeObject(new
            {
                Instance = GetPropertyValue("Instance"),
                InstanceID = GetPropertyValue("InstanceID"),
                Administrators = Administrators,
                DataSourceName = DataSourceName
            });
        }

        /// <summary>
        /// Lazily resolves the time zone from the TimeZoneID system property and caches it for the
        /// life of this context instance. It returns null when the property is missing.
        /// FindSystemTimeZoneById throws when the stored id is unknown to the operating system. A
        /// later change to TimeZoneID is not seen by an instance that has already cached a zone.
        /// </summary>
        public TimeZoneInfo TimeZoneInfo
        {
            get
            {
                Logger.LogDebug($"{nameof(FlowContext)}.{nameof(TimeZoneInfo)}: Get called");

                if (_timeZoneInfo == null)
                {
                    Logger.LogDebug($"{nameof(FlowContext)}.{nameof(TimeZoneInfo)}: Call {nameof(FlowContext)}.{nameof(FlowContext.GetSystemProperty)} with Name=TimeZoneID");
                    SystemProperty TimeZoneID = GetSystemProperty("TimeZoneID");

                    if (TimeZoneID is not null)
                    {
                        Logger.LogDebug($"{nameof(FlowContext)}.{nameof(TimeZoneInfo)}: Call {nameof(TimeZoneInfo)}.{nameof(TimeZoneInfo.FindSystemTimeZoneById)} with id={TimeZoneID.Value}");
                        _timeZoneInfo = TimeZoneInfo.FindSystemTimeZoneById(TimeZoneID.Value);
                    }
                }

                Logger.LogDebug($"{nameof(FlowContext)}.{nameof(TimeZoneInfo)}: Return time zone info");
                return _timeZoneInfo;
            }
        }

        /// <summary>
        /// Converts a UTC value into the configured zone; ConvertTimeFromUtc throws when
        /// TimeZoneInfo is null or the input's Kind is Local, and treats an Unspecified kind as
        /// UTC.
        /// </summary>
        public DateTime GetDateTimeLocal(DateTime dateTime)
        {
            return TimeZoneInfo.ConvertTimeFromUtc(dateTime, TimeZoneInfo);
        }

        /// <summary>
        /// Nullable overload: null passes straight through, any value goes to the non-nullable
        /// conversion.
        /// </summary>
        public DateTime? GetDateTimeLocal(DateTime? dateTime)
        {
            return dateTime.HasValue ? GetDateTimeLocal(dateTime.Value) : null;
        }

        /// <summary>
        /// Returns the typed value of a system property: the stored DataType text is resolved with
        /// Type.GetType, and that type's TypeConverter parses the stored string with the invariant
        /// culture. Null comes back when the property is missing, its type cannot be resolved, or
        /// the converter cannot read strings; the final log line says "not found" in all three
        /// cases. For example, DataType "System.Int32" with Value "42" yields a boxed int 42.
        /// </summary>
        public object GetPropertyValue(string Name)
        {
            Logger.LogDebug($"{nameof(FlowContext)}.{nameof(GetPropertyValue)}: Called using Name parameter as {Name ?? "NULL"}");
            Logger.LogDebug($"{nameof(FlowContext)}.{nameof(GetPropertyValue)}: Get the first property named {Name ?? "NULL"}");
            SystemProperty SystemProperty = SystemProperties.FirstOrDefault(Element => Element.Name == Name);

            if (SystemProperty != null)
            {
                string Value = SystemProperty.Value;
                Logger.LogDebug($"{nameof(FlowContext)}.{nameof(GetPropertyValue)}: Get the data type for {Name ?? "NULL"}");
                // Type.GetType returns null rather than throwing for a name it cannot resolve,
                // which sends this method to the null return below.
                Type DataType = Type.GetType(SystemProperty.DataType);

                if (DataType != null)
                {
                    Logger.LogDebug($"{nameof(FlowContext)}.{nameof(GetPropertyValue)}: Get the data type converter for {Name ?? "NULL"}");
                    TypeConverter Converter = TypeDescriptor.GetConverter(DataType);
                    Logger.LogDebug($"{nameof(FlowContext)}.{nameof(GetPropertyValue)}: Check if the data type for {Name ?? "NULL"} can be converted from a string");

                    if (Converter.CanConvertFrom(typeof(string)))
                    {
                        Logger.LogDebug($"{nameof(FlowContext)}.{nameof(GetPropertyValue)}: Convert the value from a string and return the converted value for {Name ?? "NULL"}");
                        // The invariant culture matches how SetPropertyValue writes values, so
                        // stored text reads back the same on any server locale; text the converter
                        // cannot parse makes it throw.
                        return Converter.ConvertFromString(null, System.Globalization.CultureInfo.InvariantCulture, Value);
                    }
                }
            }

            Logger.LogDebug($"{nameof(FlowContext)}.{nameof(GetPropertyValue)}: No property named {Name ?? "NULL"} found, so return null");

            return null;
        }

        /// <summary>
        /// Creates the property row if no row has this Name, then sets its value and saves at once.
        /// Name, Label, DataType, PropertyTypeID and Readonly are used only when the row is
        /// created; for an existing row only Value changes.
        /// </summary>
        public void SetPropertyValue(string Name, string Label, string DataType, PropertyType PropertyTypeID, bool Readonly, object Value)
        {
            Logger.LogDebug($"{nameof(FlowContext)}.{nameof(SetPropertyValue)}: Called using {nameof(Name)}={Name ?? "NULL"}, {nameof(Label)}={Label ?? "Null"}, {nameof(DataType)}={DataType}, {nameof(PropertyTypeID)}={PropertyTypeID}, {nameof(Readonly)}={Readonly}, {nameof(Value)}={Value}");
            SystemProperty SystemProperty = SystemProperties.FirstOrDefault(Element => Element.Name == Name);

            if (SystemProperty == null)
            {
                Logger.LogDebug($"{nameof(FlowContext)}.{nameof(SetPropertyValue)}: Property named {Name ?? "NULL"} does not exist, so create it");

                SystemProperty = new SystemProperty
                {
                    Name = Name,
                    Label = Label,
                    DataType = DataType,
                    Readonly = Readonly,
                    PropertyTypeID = PropertyTypeID
                };

                Logger.LogDebug($"{nameof(FlowContext)}.{nameof(SetPropertyValue)}: Add property named {Name ?? "NULL"} to {nameof(SystemProperties)}");
                SystemProperties.Add(SystemProperty);
            }

            Logger.LogDebug($"{nameof(FlowContext)}.{nameof(SetPropertyValue)}: Get the data type for {Name ?? "NULL"}");
            // The type comes from the row, so for an existing property its stored DataType decides
            // the conversion, not the DataType argument.
            Type Type = Type.GetType(SystemProperty.DataType);

            if (Type != null)
            {
                Logger.LogDebug($"{nameof(FlowContext)}.{nameof(SetPropertyValue)}: Get the data type converter for {Name ?? "NULL"}");
                TypeConverter Converter = TypeDescriptor.GetConverter(Type);
                Logger.LogDebug($"{nameof(FlowContext)}.{nameof(SetPropertyValue)}: Check if the data type for {Name ?? "NULL"} can be converted to a string");

                if (Converter.CanConvertTo(typeof(string)))
                {
                    Logger.LogDebug($"{nameof(FlowContext)}.{nameof(SetPropertyValue)}: Convert the value to a string and set the converted value for {Name ?? "NULL"}");
                    // Writes invariant-culture text, the form GetPropertyValue parses back; for
                    // example, a double 1.5 is stored as "1.5" whatever the server locale.
                    SystemProperty.Value = (string)Converter.ConvertTo(null, System.Globalization.CultureInfo.InvariantCulture, Value, typeof(string));
                }
                else
                {
                    Logger.LogDebug($"{nameof(FlowContext)}.{nameof(SetPropertyValue)}: Value cannot be converted to a string, so set the value for {Name ?? "NULL"} to null");
                    // A type whose converter cannot produce strings clears the value instead of
                    // keeping the previous one.
                    SystemProperty.Value = null;
                }
            }
            else
            {
                Logger.LogDebug($"{nameof(FlowContext)}.{nameof(SetPropertyValue)}: Data type for {Name ?? "NULL"} could not be determined, so set the value to null");
                SystemProperty.Value = null;
            }

            Logger.LogDebug($"{nameof(FlowContext)}.{nameof(SetPropertyValue)}: Detect changes for {Name ?? "NULL"}");
            // DetectChanges makes the Value assignment on the tracked entity visible before
            // SaveChanges. SaveChanges then writes this property together with any other pending
            // changes in the context.
            ChangeTracker.DetectChanges();
            Logger.LogDebug($"{nameof(FlowContext)}.{nameof(SetPropertyValue)}: Save changes for {Name ?? "NULL"}");
            SaveChanges();
        }

        /// <summary>
        /// Returns the tracked entity itself, or null, so callers read the raw string Value; the
        /// TimeZoneInfo getter uses it this way.
        /// </summary>
        public SystemProperty GetSystemProperty(string Name)
        {
            Logger.LogDebug($"{nameof(FlowContext)}.{nameof(GetSystemProperty)}: Called using {nameof(Name)}={Name ?? "NULL"}");
            SystemProperty SystemProperty = SystemProperties.FirstOrDefault(Element => Element.Name == Name);
            Logger.LogDebug($"{nameof(FlowContext)}.{nameof(GetSystemProperty)}: Return property {Name ?? "NULL"}");

            return SystemProperty;
        }

        /// <summary>
        /// Adds a named parameter through the provider-neutral DbCommand API; a CLR null becomes
        /// DBNull.Value so the database receives SQL NULL.
        /// </summary>
        private static void AddParameter(DbCommand command, string name, object value)
        {
            DbParameter parameter = command.CreateParameter();
            parameter.ParameterName = name;
            parameter.Value = value ?? DBNull.Value;
            command.Parameters.Add(parameter);
        }

        /// <summary>
        /// Chart access check. A chart on a dashboard defers to the dashboard overload. Otherwise
        /// administrators pass, and so do charts outside any report folder. Anyone else, including
        /// a null user, is checked against the chart's report-folder chain. A null chart is
        /// refused.
        /// </summary>
        public async Task<bool> IsUserAuthorizedAsync(Username username, Chart chart, ChartFactoryType chartFactoryType = ChartFactoryType.TimeBased)
        {
            if (chart is not null)
            {
                string queryText;

                if (chart.DashboardID.HasValue)
                {
                    return await IsUserAuthorizedAsync(username, chart.Dashboard);
                }
                else if ((username is null || !GroupsUsernames.Any(e => e.UsernameID == username.UsernameID && e.Group.Name == "Administrators")) && chart.ReportFolderID.HasValue)
                {
                    // Reached only for a null user or a non-administrator when the chart is in a
                    // report folder. A null user is refused here for Form-type charts; other
                    // null-user calls still run the query with a NULL user id, which matches no
                    // GroupsUsername row.
                    if (username is null && chartFactoryType == ChartFactoryType.Form)
                    {
                        return false;
                    }

                    // The recursive CTE starts at the given folder and follows ParentID upward to
                    // the root; the LEFT JOIN keeps folders with no groups as NULL rows.
                    // GroupCount counts the group ids along the path; UserAccesibleGroups counts
                    // those the user belongs to. Example: folder 7 under folder 3, with only
                    // folder 3 given group 12, yields GroupCount 1, and 1 or 0 depending on
                    // membership in group 12.
                    queryText = @"
Declare @GroupIds AS TABLE(GroupID INT);
;WITH ReportFolders AS
(
  SELECT RootNode.*
  FROM ReportFolder RootNode
  WHERE RootNode.ReportFolderID = @ReportFolderID
  
  UNION ALL

  SELECT RecursiveNode.*
  FROM ReportFolder RecursiveNode  
  JOIN ReportFolders RootNode ON RootNode.ParentID = RecursiveNode.ReportFolderID
 )

INSERT INTO @GroupIds
Select GroupID 
from ReportFolders 
LEFT JOIN ReportFolderGroup ON ReportFolders.ReportFolderID = ReportFolderGroup.ReportFolderID

SELECT (select COUNT(*) from @GroupIds WHERE GroupID IS NOT NULL) AS GroupCount, 
	   (select COUNT(*) from @GroupIds t0 JOIN GroupsUsername ON t0.GroupID = GroupsUsername.GroupID WHERE GroupsUsername.UsernameID = @UsernameID) AS UserAccesibleGroups";

                    using (DbCommand command = Database.GetDbConnection().CreateCommand())
                    {
                        command.CommandText = queryText;
                        AddParameter(command, "@ReportFolderID", chart.ReportFolderID);
                        AddParameter(command, "@UsernameID", username?.UsernameID);
                        // OpenConnection is paired with CloseConnection in the finally block, so
                        // the connection is closed even when the query throws.
                        Database.OpenConnection();
                        try
                        {
                            using (DbDataReader result = await command.ExecuteReaderAsync())
                            {
                                if (await result.ReadAsync())
                                {
                                    // Access is granted when no folder on the path has any group,
                                    // or when the user is in at least one of those groups; with
                                    // GroupCount 0 even a null user passes.
                                    return result is not null && (result.GetInt32(0) == 0 || result.GetInt32(1) > 0);
                                }
                            }
                        }
                        finally
                        {
                            Database.CloseConnection();
                        }
                    }

                    // A result with no row denies access.
                    return false;
                }

                // Administrators and charts outside any report folder are allowed.
                return true;
            }

            return false;
        }

        /// <summary>
        /// Dashboard check following the chart rule: a null dashboard is refused, and
        /// administrators and dashboards outside any report folder pass. Everyone else, including a
        /// null user, goes through the report-folder chain query. There is no Form-type refusal
        /// here, so a null user passes whenever the folder path carries no groups.
        /// </summary>
        public async Task<bool> IsUserAuthorizedAsync(Username username, Dashboard dashboard)
        {
            if (dashboard is not null)
            {
                string queryText;

                if ((username is null || !GroupsUsernames.Any(e => e.UsernameID == username.UsernameID && e.Group.Name == "Administrators")) && dashboard.ReportFolderID.HasValue)
                {
                    // The query text is identical to the one in the chart overload, so the two
                    // checks agree only while both copies change together.
                    queryText = @"
Declare @GroupIds AS TABLE(GroupID INT);
;WITH ReportFolders AS
(
  SELECT RootNode.*
  FROM ReportFolder RootNode
  WHERE RootNode.ReportFolderID = @ReportFolderID
  
  UNION ALL

  SELECT RecursiveNode.*
  FROM ReportFolder RecursiveNode  
  JOIN ReportFolders RootNode ON RootNode.ParentID = RecursiveNode.ReportFolderID
 )

INSERT INTO @GroupIds
Select GroupID 
from ReportFolders 
LEFT JOIN ReportFolderGroup ON ReportFolders.ReportFolderID = ReportFolderGroup.ReportFolderID

SELECT (select COUNT(*) from @GroupIds WHERE GroupID IS NOT NULL) AS GroupCount, 
	   (select COUNT(*) from @GroupIds t0 JOIN GroupsUsername ON t0.GroupID = GroupsUsername.GroupID WHERE GroupsUsername.UsernameID = @UsernameID) AS UserAccesibleGroups";

                    using (DbCommand command = Database.GetDbConnection().CreateCommand())
                    {
                        command.CommandText = queryText;
                        AddParameter(command, "@ReportFolderID", dashboard.ReportFolderID);
                        AddParameter(command, "@UsernameID", username?.UsernameID);
                        Database.OpenConnection();
                        try
                        {
                            using (DbDataReader result = await command.ExecuteReaderAsync())
                            {
                                if (await result.ReadAsync())
                                {
                                    return result is not null && (result.GetInt32(0) == 0 || result.GetInt32(1) > 0);
                                }
                            }
                        }
                        finally
                        {
                            Database.CloseConnection();
                        }
                    }

                    // A result with no row denies access.
                    return false;
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// Form check: it needs a non-null user and form, then lets administrators and forms
        /// outside any folder through. Otherwise it applies the same chain rule over the form
        /// folder tables. Unlike the report checks, a null user is always refused, even for folders
        /// without groups.
        /// </summary>
        public async Task<bool> IsUserAuthorizedAsync(Username username, Form form)
        {
            if (username is not null && form is not null)
            {
                if (GroupsUsernames.Any(e => e.UsernameID == username.UsernameID && e.Group.Name == "Administrators") || !form.FormFolderID.HasValue)
                {
                    return true;
                }

                // Walks from the form's folder up through ParentID exactly as the report query
                // does, with FormFolder and FormFolderGroup in place of the report tables.
                string queryText = @"
Declare @GroupIds AS TABLE(GroupID INT);
;WITH FormFolders AS
(
  SELECT RootNode.*
  FROM FormFolder RootNode
  WHERE RootNode.FormFolderID = @FormFolderID
  
  UNION ALL

  SELECT RecursiveNode.*
  FROM FormFolder RecursiveNode  
  JOIN FormFolders RootNode ON RootNode.ParentID = RecursiveNode.FormFolderID
 )

INSERT INTO @GroupIds
Select GroupID 
from FormFolders 
LEFT JOIN FormFolderGroup ON FormFolders.FormFolderID = FormFolderGroup.FormFolderID

SELECT (select COUNT(*) from @GroupIds WHERE GroupID IS NOT NULL) AS GroupCount, 
	   (select COUNT(*) from @GroupIds t0 JOIN GroupsUsername ON t0.GroupID = GroupsUsername.GroupID WHERE GroupsUsername.UsernameID = @UsernameID) AS UserAccesibleGroups";

                using (DbCommand command = Database.GetDbConnection().CreateCommand())
                {
                    command.CommandText = queryText;
                    AddParameter(command, "@FormFolderID", form.FormFolderID);
                    AddParameter(command, "@UsernameID", username.UsernameID);
                    Database.OpenConnection();
                    try
                    {
                        using (DbDataReader result = await command.ExecuteReaderAsync())
                        {
                            if (await result.ReadAsync())
                            {
                                return result is not null && (result.GetInt32(0) == 0 || result.GetInt32(1) > 0);
                            }
                        }
                    }
                    finally
                    {
                        Database.CloseConnection();
                    }
                }
            }

            // Reached for a null user or form, or when the query returns no row.
            return false;
        }

        /// <summary>
        /// Recursively loads the files of a package folder tree as in-memory assemblies,
        /// depth-first: the files at the current level first, then each subfolder. Files that are
        /// not valid .NET images raise BadImageFormatException and are skipped. A null folders
        /// array is treated as empty; the files array is enumerated directly.
        /// </summary>
        private void LoadAssemblies(List<Assembly> assemblies, Folder[] folders, File[] files)
        {
            foreach (File file in files)
            {
                try
                {
                    assemblies.Add(Assembly.Load(file.Content));
                }
                catch (BadImageFormatException) { }
            }

            foreach (Folder folder in folders ?? new Folder[0])
            {
                LoadAssemblies(assemblies, folder.Folders, folder.Files);
            }
        }

        /// <summary>
        /// Scans a limit type's package for plugin classes: each class that implements an interface
        /// named ILimitPlugin and carries LimitTypeDescriptorAttribute is matched by descriptor
        /// Name to a LimitType of the same package. Every match refreshes the cache entry for its
        /// LimitTypeID, so one scan fills the cache for the whole package. The class matched to the
        /// requested limit type is instantiated; if none matches, an exception naming the package
        /// and version is thrown.
        /// </summary>
        private ILimitPlugin CreateNewLimitInstance(LimitType limitType)
        {
            // Monitor locks are reentrant, so this lock is taken again without blocking when
            // called from CreateLimitInstance, which already holds it.
            lock (_limitTypes)
            {
                Package package = Packages.FirstOrDefault(e => e.PackageID == limitType.PackageID);
                FlowPackage flowPackage = package.GetFlowPackage();
                List<Assembly> assemblies = new List<Assembly>();
                LoadAssemblies(assemblies, flowPackage.Folders, flowPackage.Files);
                Type requestedLimitType = null;

                foreach (Assembly assembly in assemblies)
                {
                    Type[] types = assembly.GetTypes();

                    foreach (Type type in types)
                    {

                        // GetInterface matches by the interface's simple name, while the cast at
                        // the end requires the type to implement this program's ILimitPlugin.
                        if (type.IsClass && type.GetInterface("ILimitPlugin") != null)
                        {
                            if (type.GetCustomAttributes(false).FirstOrDefault(e => e is LimitTypeDescriptorAttribute) is LimitTypeDescriptorAttribute limitTypeDescriptor)
                            {
                                LimitType dataLimitType = limitType.Package.LimitTypes.FirstOrDefault(e => e.Name == limitTypeDescriptor.Name);

                                if (dataLimitType is not null)
                                {
                                    // The PackageID stored beside the type lets
                                    // CreateLimitInstance notice when the limit type later refers
                                    // to a different package.
                                    _limitTypes[dataLimitType.LimitTypeID] = (limitType.PackageID, type);

                                    // This is a reference comparison, so it relies on the context
                                    // returning the same LimitType instance for the same row.
                                    if (limitType == dataLimitType)
                                    {
                                        requestedLimitType = type;
                                    }
                                }
                            }
                        }
                    }
                }

                if (requestedLimitType is null)
                    throw new Exception($"Could not find a limit type implementation for {limitType.Name} in {package.Name} {package.Version}");

                // Activator.CreateInstance needs a public parameterless constructor and throws
                // otherwise.
                return (ILimitPlugin) Activator.CreateInstance(requestedLimitType);
            }
        }

        /// <summary>
        /// Finds the LimitType of the limit with the given id and returns a new plugin instance.
        /// The cached type is used while its recorded PackageID still matches; otherwise the
        /// package is rescanned. An unknown limitId gives a null LimitType, and reading LimitTypeID
        /// then throws NullReferenceException.
        /// </summary>
        public ILimitPlugin CreateLimitInstance(int limitId)
        {
            LimitType limitType = Limits.Where(e => e.LimitID == limitId).Select(e => e.LimitType).FirstOrDefault();

            lock (_limitTypes)
            {
                if (_limitTypes.TryGetValue(limitType.LimitTypeID, out (int, Type) result))
                {
                    // A different PackageID makes the cached type stale, so the entry is dropped
                    // and the current package is scanned instead.
                    if (result.Item1 != limitType.PackageID)
                    {
                        _limitTypes.Remove(limitType.LimitTypeID);
                        return CreateNewLimitInstance(limitType);
                    }

                    // Only the Type is cached; every call returns a fresh plugin object.
                    return (ILimitPlugin)Activator.CreateInstance(result.Item2);
                }

                return CreateNewLimitInstance(limitType);
            }
        }

        /// <summary>
        /// Drops seconds and smaller units but keeps Kind; for example, 10:37:45.120 becomes
        /// 10:37:00.
        /// </summary>
        private DateTime Trim(DateTime value)
        {
            return new DateTime(value.Year, value.Month, value.Day, value.Hour, value.Minute, 0, value.Kind);
        }

        /// <summary>
        /// Convenience overload that discards the daylight-saving flag.
        /// </summary>
        public DateTime GetFromDate(DateTime fromDate, TimeScheme timeScheme, IntervalType intervalType)
        {
            return GetFromDate(fromDate, timeScheme, intervalType, out _);
        }

        /// <summary>
        /// Returns the start of the interval containing fromDate, which is expected in UTC. Manual
        /// schemes return the PeriodStart of the latest stored TimePeriod of that interval type
        /// that starts at or before fromDate and is linked to the scheme. Minutely and Hourly align
        /// the trimmed UTC value directly, and Shiftly uses GetShiftStart. Daily to Yearly align in
        /// the configured zone's local time, step around daylight-saving gaps and overlaps, and
        /// convert back to UTC.
        /// </summary>
        public DateTime GetFromDate(DateTime fromDate, TimeScheme timeScheme, IntervalType intervalType, out bool daylightSavingsRuleApplied)
        {
            daylightSavingsRuleApplied = false;

            if (timeScheme.Manual)
            {
                // Only the period start is compared, so a fromDate past a period's end still
                // matches the latest earlier period of that type.
                TimePeriod timePeriod = TimePeriods.OrderByDescending(e => e.PeriodStart).FirstOrDefault(e => e.IntervalTypeID == intervalType && fromDate >= e.PeriodStart && e.TimePeriodTimeSchemes.Any(ts => ts.TimeSchemeID == timeScheme.TimeSchemeID));

                if (timePeriod is null)
                {
                    throw new Exception(Enum.GetName(typeof(IntervalType), intervalType) + " time period containing '" + fromDate.ToString("yyyy-MM-dd HH:mm") + "' for manual time scheme '" + timeScheme.Name + "' does not exist.");
                }

                return timePeriod.PeriodStart;
            }
            else
            {
                TimeZoneInfo timeZoneInfo = TimeZoneInfo;
                // This local value is used only by the Daily to Yearly branches; Minutely and
                // Hourly overwrite it with the trimmed UTC value, and Shiftly does not use it.
                DateTime fromDateTime = TimeZoneInfo.ConvertTimeFromUtc(Trim(fromDate), timeZoneInfo);

                if (intervalType == IntervalType.Minutely)
                {
                    fromDateTime = Trim(fromDate);
                    // Example with MinuteInterval 15 and MinuteOffset 5: 10:37 shifts to 10:32, 32
                    // % 15 = 2 gives 10:30, and adding 5 back gives 10:35, so buckets start at
                    // :05, :20, :35 and :50. A MinuteInterval of 0 throws DivideByZeroException.
                    DateTime offsetDateTime = fromDateTime.AddMinutes(-timeScheme.MinuteOffset);
                    fromDateTime = offsetDateTime.AddMinutes(-(offsetDateTime.Minute % timeScheme.MinuteInterval)).AddMinutes(timeScheme.MinuteOffset);
                    // Minutely and Hourly return here, before the time-zone step, so their result
                    // stays in UTC with no daylight adjustment.
                    return fromDateTime;
                }
                else if (intervalType == IntervalType.Hourly)
                {
                    fromDateTime = Trim(fromDate);
                    DateTime offsetDateTime = fromDateTime.AddMinutes(-timeScheme.MinuteOffset);
                    // Example with MinuteOffset 20: 10:10 shifts to 09:50, truncates to 09:00 and
                    // returns 09:20, while 10:25 returns 10:20.
                    fromDateTime = offsetDateTime.AddMinutes(-offsetDateTime.Minute).AddMinutes(timeScheme.MinuteOffset);
                    return fromDateTime;
                }
                else if (intervalType == IntervalType.Shiftly)
                {
                    // GetShiftStart receives the trimmed UTC value, and the daylight flag is
                    // passed through to it as the out argument.
                    return GetShiftStart(Trim(fromDate), timeScheme, out daylightSavingsRuleApplied);
                }
                else if (intervalType == IntervalType.Daily)
                {
                    // Example with HourOffset 6 and MinuteOffset 0: local 03:00 on the 10th shifts
                    // to 21:00 on the 9th, truncates to 00:00 on the 9th and returns 06:00 on the
                    // 9th, so days run from 06:00 to 06:00.
                    DateTime offsetDateTime = fromDateTime.AddMinutes(-timeScheme.MinuteOffset).AddHours(-timeScheme.HourOffset);
                    fromDateTime = offsetDateTime.AddMinutes(-offsetDateTime.Minute).AddHours(-offsetDateTime.Hour).AddMinutes(timeScheme.MinuteOffset).AddHours(timeScheme.HourOffset);
                }
                else if (intervalType == IntervalType.Weekly)
                {
                    DateTime offsetDateTime = fromDateTime.AddMinutes(-timeScheme.MinuteOffset).AddHours(-timeScheme.HourOffset).AddDays(-timeScheme.DayOffset);
                    // DayOfWeek counts Sunday as 0, so weeks begin on Sunday plus DayOffset days;
                    // with DayOffset 1 they begin on Monday at the hour and minute offsets.
                    fromDateTime = offsetDateTime.AddMinutes(-offsetDateTime.Minute).AddHours(-offsetDateTime.Hour).AddDays(-(int)offsetDateTime.DayOfWeek).AddMinutes(timeScheme.MinuteOffset).AddHours(timeScheme.HourOffset).AddDays(timeScheme.DayOffset);
                }
                else if (intervalType == IntervalType.Monthly)
                {
                    DateTime offsetDateTime = fromDateTime.AddMinutes(-timeScheme.MinuteOffset).AddHours(-timeScheme.HourOffset);
                    // Subtracting Day - 1 moves to the 1st; for example, local 15 March 08:00 with
                    // no offsets gives 1 March 00:00.
                    fromDateTime = offsetDateTime.AddMinutes(-offsetDateTime.Minute).AddHours(-offsetDateTime.Hour).AddDays(-(offsetDateTime.Day - 1)).AddMinutes(timeScheme.MinuteOffset).AddHours(timeScheme.HourOffset);
                }
                else if (intervalType == IntervalType.Quarterly)
                {
                    DateTime offsetDateTime = fromDateTime.AddMinutes(-timeScheme.MinuteOffset).AddHours(-timeScheme.HourOffset).AddMonths(-timeScheme.MonthOffset);
                    // (Month - 1) % 3 steps back to January, April, July or October of the shifted
                    // date; a MonthOffset of 1 makes quarters begin in February, May, August and
                    // November.
                    fromDateTime = offsetDateTime.AddMinutes(-offsetDateTime.Minute).AddHours(-offsetDateTime.Hour).AddDays(-(offsetDateTime.Day - 1)).AddMonths(-((offsetDateTime.Month - 1) % 3)).AddMinutes(timeScheme.MinuteOffset).AddHours(timeScheme.HourOffset).AddMonths(timeScheme.MonthOffset);
                }
                else if (intervalType == IntervalType.Yearly)
                {
                    DateTime offsetDateTime = fromDateTime.AddMinutes(-timeScheme.MinuteOffset).AddHours(-timeScheme.HourOffset).AddMonths(-timeScheme.MonthOffset);
                    // With MonthOffset 3 the year starts on 1 April: local 10 February shifts to
                    // 10 November of the previous year, truncates to 1 January of that year and
                    // returns 1 April of that year.
                    fromDateTime = offsetDateTime.AddMinutes(-offsetDateTime.Minute).AddHours(-offsetDateTime.Hour).AddDays(-(offsetDateTime.Day - 1)).AddMonths(-(offsetDateTime.Month - 1)).AddMinutes(timeScheme.MinuteOffset).AddHours(timeScheme.HourOffset).AddMonths(timeScheme.MonthOffset);
                }

                // The aligned local time can fall in a skipped hour or a repeated hour; these
                // branches move it by the rule's DaylightDelta and report the move through
                // daylightSavingsRuleApplied.
                if (timeZoneInfo.SupportsDaylightSavingTime)
                {
                    List<TimeZoneInfo.AdjustmentRule> adjustmentRules = timeZoneInfo.GetAdjustmentRules().OrderBy(e => e.DateStart).ToList();

                    if (timeZoneInfo.IsInvalidTime(fromDateTime))
                    {
                        // For a skipped time, the rule whose date range contains the value
                        // supplies the delta, which is subtracted; with a one-hour delta, 02:00
                        // becomes 01:00.
                        TimeZoneInfo.AdjustmentRule ar = adjustmentRules.FirstOrDefault(e => e.DateStart <= fromDateTime && e.DateEnd >= fromDateTime);
                        fromDateTime = fromDateTime.Subtract(ar.DaylightDelta);
                        daylightSavingsRuleApplied = true;
                    }
                    else if (timeZoneInfo.IsAmbiguousTime(fromDateTime))
                    {
                        // For a repeated time, the latest rule starting on or before the value
                        // supplies the delta, which is added; with a one-hour delta, 01:00 becomes
                        // 02:00.
                        TimeZoneInfo.AdjustmentRule ar = adjustmentRules.LastOrDefault(e => e.DateStart <= fromDateTime);
                        fromDateTime = fromDateTime.Add(ar.DaylightDelta);
                        daylightSavingsRuleApplied = true;
                    }
                }

                // Daily to Yearly results leave here, converted from the configured zone back to
                // UTC.
                return TimeZoneInfo.ConvertTimeToUtc(fromDateTime, timeZoneInfo);
            }
        }
    }
}
