/*
 * Exercises the Flow.Data context against throwaway databases made by FlowDatabase: typed system
 * properties, the instance time zone, period bounds for automatic, manual and shift time schemes,
 * authorization by folder groups, the instance details JSON, limit plugins loaded from packages,
 * and package unpacking. Most tests seed rows with db.Add or a first context, then open a fresh
 * context to read, so the results come from stored rows and not from tracked entities. Times are
 * built in UTC with U and checked against bounds worked out in Amsterdam local time, across both
 * daylight saving changes.
 */
using System.IO.Compression;
using Flow.Data;
using Flow.Logging;
using Flow.Plugin;
using Flow.Plugin.Limit;
using Microsoft.EntityFrameworkCore;
using Newtonsoft.Json.Linq;
using Xunit;
using Culture = Flow.Data.Models.Culture;

namespace Flow.Tests;

/// <summary>
/// A minimal ILimitPlugin whose only state is the settable Factor and Source, so the limit test can
/// check how text values land on properties; every other member does nothing or returns an empty
/// result. Its assembly, the test assembly, is what the limit test packs into a package.
/// </summary>
[LimitTypeDescriptor("Test Limit", "A limit plugin of the test's own")]
public class TestLimitPlugin : ILimitPlugin
{
    public double Factor { get; set; }
    public InputSourceConfiguration Source { get; set; }
    public void SetTimeZoneInfo(TimeZoneInfo TimeZoneInfo) { }
    public LimitException Evaluate(DateTime PeriodStart, DateTime PeriodEnd, double? Value, int Quality, IEnumerable<InputSource> InputSources) => default;
    public IEnumerable<LimitValue> GetLimitValues(DateTime PeriodStart, DateTime PeriodEnd, IEnumerable<InputSource> InputSources) => Array.Empty<LimitValue>();
}

public class FlowDataTests
{
    private static readonly DateTime Utc = new(2024, 3, 13, 10, 37, 0, DateTimeKind.Utc); // a Wednesday; Amsterdam is UTC+1 until 31 March

    /// <summary>
    /// A database whose TimeZoneID property is Europe/Amsterdam; the time tests rely on the context
    /// taking its TimeZoneInfo from that property.
    /// </summary>
    private static FlowDatabase AmsterdamInstance()
    {
        var db = new FlowDatabase();
        using var ctx = db.NewContext();
        ctx.SetPropertyValue("TimeZoneID", "Time Zone", "System.String", PropertyType.Configuration, false, "Europe/Amsterdam");
        return db;
    }

    /// <summary>
    /// Builds a UTC time in the test year; minute defaults to 0.
    /// </summary>
    private static DateTime U(int month, int day, int hour, int minute = 0) => new(2024, month, day, hour, minute, 0, DateTimeKind.Utc);

    /// <summary>
    /// Retention is set twice to show that SetPropertyValue updates the existing row: one row
    /// remains, its stored Value is the text "45", and GetPropertyValue converts it back to the int
    /// 45. The Culture value is stored under its assembly-qualified type name, and a fr-CA lookup
    /// returns the fr-FR text; unknown names give null instead of throwing.
    /// </summary>
    [Fact]
    public void SystemProperties_AreConvertedToTheirDataType_AndSetCreatesOrUpdates()
    {
        using var db = new FlowDatabase();
        // The writes go through a context that is disposed before the reading one opens, so the
        // asserts see what was stored.
        using (var ctx = db.NewContext())
        {
            ctx.SetPropertyValue("Retention", "Retention", "System.Int32", PropertyType.Configuration, false, 30);
            ctx.SetPropertyValue("Retention", "Retention", "System.Int32", PropertyType.Configuration, false, 45);
            ctx.SetPropertyValue("Enabled", "Enabled", "System.Boolean", PropertyType.Configuration, false, true);
            ctx.SetPropertyValue("Title", "Title", typeof(Culture).AssemblyQualifiedName, PropertyType.Configuration, false, new Culture().Set("Flow").Set("fr-FR", "Flux"));
        }

        using var read = db.NewContext();
        Assert.Equal(45, read.GetPropertyValue("Retention"));
        Assert.Equal("45", read.GetSystemProperty("Retention").Value);
        Assert.Single(read.SystemProperties.Where(e => e.Name == "Retention"));
        Assert.Equal(true, read.GetPropertyValue("Enabled"));
        Assert.Equal("Flux", ((Culture)read.GetPropertyValue("Title")).Get("fr-CA"));
        Assert.Null(read.GetPropertyValue("Unknown"));
        Assert.Null(read.GetSystemProperty("Unknown"));
    }

    [Fact]
    public void TimeZone_ComesFromTheTimeZoneIDProperty()
    {
        using var db = AmsterdamInstance();
        using var ctx = db.NewContext();
        // 12:00 UTC on 1 July is 14:00 local, as Amsterdam is UTC+2 in summer; a null input yields
        // null.
        Assert.Equal("Europe/Amsterdam", ctx.TimeZoneInfo.Id);
        Assert.Equal(new DateTime(2024, 7, 1, 14, 0, 0), ctx.GetDateTimeLocal(U(7, 1, 12)));
        Assert.Null(ctx.GetDateTimeLocal((DateTime?)null));
    }

    [Fact]
    public void AutomaticTimeScheme_PeriodsStartAndEndInTheInstanceZone_AcrossDaylightSaving()
    {
        using var db = AmsterdamInstance();
        using var ctx = db.NewContext();
        // The scheme is never saved; the automatic cases need only this in-memory object and the
        // instance zone.
        var scheme = new TimeScheme { Name = "Automatic", MinuteInterval = 60 };

        // Utc is 11:37 local, so the hour began at 10:00 UTC and two hours on ends at 12:00 UTC;
        // local midnight on 13 March is 23:00 UTC the day before, and 1 March 00:00 local is 23:00
        // UTC on 29 February.
        Assert.Equal(U(3, 13, 10), ctx.GetFromDate(Utc, scheme, IntervalType.Hourly));
        Assert.Equal(U(3, 13, 12), ctx.GetToDate(Utc, scheme, IntervalType.Hourly, 2));
        Assert.Equal(U(3, 12, 23), ctx.GetFromDate(Utc, scheme, IntervalType.Daily));
        Assert.Equal(U(3, 9, 23), ctx.GetFromDate(Utc, scheme, IntervalType.Weekly)); // Sunday 00:00 local
        Assert.Equal(U(2, 29, 23), ctx.GetFromDate(Utc, scheme, IntervalType.Monthly));
        Assert.Equal(U(3, 31, 22), ctx.GetFromDate(U(4, 15, 12), scheme, IntervalType.Monthly)); // 1 April 00:00 summer time

        // the day of the change to summer time is 23 hours long, and the month of March ends at 00:00 summer time
        Assert.Equal(U(3, 30, 23), ctx.GetToDate(U(3, 30, 12), scheme, IntervalType.Daily, 1));
        // Two days from 30 March end at 1 April 00:00 local, after the switch to UTC+2, which is
        // 22:00 UTC on 31 March and not 23:00.
        Assert.Equal(U(3, 31, 22), ctx.GetToDate(U(3, 30, 12), scheme, IntervalType.Daily, 2));
        // The month holding Utc ends at that same instant, 1 April 00:00 local.
        Assert.Equal(U(3, 31, 22), ctx.GetToDate(Utc, scheme, IntervalType.Monthly, 1));

        // back to winter time on 27 October: the day is 25 hours long, and 02:00-03:00 local happens twice
        Assert.Equal(U(10, 27, 23), ctx.GetToDate(U(10, 27, 12), scheme, IntervalType.Daily, 1));
        // From Wednesday 23 October the week began Sunday 20 October; two weeks on is Sunday 3
        // November 00:00 local, back on UTC+1, so 23:00 UTC on 2 November.
        Assert.Equal(U(11, 2, 23), ctx.GetToDate(U(10, 23, 12), scheme, IntervalType.Weekly, 2));
        Assert.Equal(U(10, 27, 2), ctx.GetFromDate(U(10, 27, 12), new TimeScheme { MinuteInterval = 60, HourOffset = 2 }, IntervalType.Daily));

        // minutely periods start at the minute offset: :05, :20, :35, :50
        Assert.Equal(U(7, 17, 10, 20), ctx.GetFromDate(U(7, 17, 10, 22), new TimeScheme { MinuteInterval = 15, MinuteOffset = 5 }, IntervalType.Minutely));
    }

    [Fact]
    public void ManualTimeScheme_UsesItsTimePeriods_AndRelativePeriods()
    {
        using var db = AmsterdamInstance();
        // db.Add returns the saved entity, so its generated IDs can link the three weekly periods
        // to the scheme through the join rows.
        var scheme = db.Add(new TimeScheme { Name = "Manual", Manual = true, MinuteInterval = 60 });
        var periods = new[] { 1, 8, 15 }.Select(day => db.Add(new TimePeriod { IntervalTypeID = IntervalType.Weekly, PeriodStart = U(3, day, 6), PeriodEnd = U(3, day + 7, 6) })).ToArray();
        foreach (var period in periods)
            db.Add(new TimePeriodTimeScheme { TimePeriodID = period.TimePeriodID, TimeSchemeID = scheme.TimeSchemeID });

        using var ctx = db.NewContext();
        // Utc falls in the week from 8 to 15 March 06:00 UTC, so the from date and the to date
        // with the default count are both its start, and a count of 1 gives its end.
        Assert.Equal(U(3, 8, 6), ctx.GetFromDate(Utc, scheme, IntervalType.Weekly));
        Assert.Equal(U(3, 8, 6), ctx.GetToDate(Utc, scheme, IntervalType.Weekly));
        Assert.Equal(U(3, 15, 6), ctx.GetToDate(Utc, scheme, IntervalType.Weekly, 1));
        Assert.Throws<Exception>(() => ctx.GetToDate(Utc, scheme, IntervalType.Weekly, 2)); // no period two weeks on
        // 1 February lies before every period of the scheme, so there is no period to start from
        // and the error names the scheme.
        var error = Assert.Throws<Exception>(() => ctx.GetFromDate(U(2, 1, 0), scheme, IntervalType.Weekly));
        Assert.EndsWith("for manual time scheme 'Manual' does not exist.", error.Message);

        // With the default alwaysRelativeToPast a positive offset counts back, so 1 from the
        // middle week gives the first; with it false the sign picks the direction. An offset past
        // either end gives null rather than throwing.
        TimePeriod middle = ctx.TimePeriods.Single(e => e.TimePeriodID == periods[1].TimePeriodID);
        Assert.Equal(periods[0].TimePeriodID, middle.GetRelativeTimePeriod(1, IntervalType.Weekly, scheme, ctx).TimePeriodID);
        Assert.Equal(periods[0].TimePeriodID, middle.GetRelativeTimePeriod(-1, IntervalType.Weekly, scheme, ctx, alwaysRelativeToPast: false).TimePeriodID);
        Assert.Equal(periods[2].TimePeriodID, middle.GetRelativeTimePeriod(1, IntervalType.Weekly, scheme, ctx, alwaysRelativeToPast: false).TimePeriodID);
        Assert.Null(middle.GetRelativeTimePeriod(2, IntervalType.Weekly, scheme, ctx));
        Assert.Null(middle.GetRelativeTimePeriod(2, IntervalType.Weekly, scheme, ctx, alwaysRelativeToPast: false));
        TimePeriod last = ctx.TimePeriods.Single(e => e.TimePeriodID == periods[2].TimePeriodID);
        Assert.Equal(periods[0].TimePeriodID, last.GetRelativeTimePeriod(2, IntervalType.Weekly, scheme, ctx).TimePeriodID);
    }

    [Fact]
    public void ShiftScheme_GivesTheShiftStart_AndTheNextShifts()
    {
        using var db = AmsterdamInstance();
        var scheme = db.Add(new TimeScheme { Name = "Shifts", MinuteInterval = 60 });
        // The shift scheme starts on 1 January, and its four intervals, counted in hours from
        // Sunday, repeat each week.
        var shiftScheme = db.Add(new ShiftScheme { TimeSchemeID = scheme.TimeSchemeID, DateTime = U(1, 1, 0) });
        foreach (var (start, count) in new[] { (1, 6), (7, 8), (15, 8), (23, 8) }) // from Sunday 00:00 local: 00-06, 06-14, 14-22, 22-06
            db.Add(new ShiftSchemeInterval { ShiftSchemeID = shiftScheme.ShiftSchemeID, IntervalStart = start, IntervalCount = count });

        using var ctx = db.NewContext();
        // The scheme is loaded through ctx, unlike the object db.Add returned, and the shift
        // checks use this copy.
        var tracked = ctx.Set<TimeScheme>().Single(e => e.TimeSchemeID == scheme.TimeSchemeID);
        DateTime sundayMorning = U(3, 10, 9, 30); // 10:30 local
        // 09:30 UTC is 10:30 local in winter, inside the 06:00 to 14:00 shift that began at 05:00
        // UTC; one shift on ends at 14:00 local, 13:00 UTC, and two shifts on at 22:00 local,
        // 21:00 UTC.
        Assert.Equal(U(3, 10, 5), ctx.GetShiftStart(sundayMorning, tracked));
        Assert.Equal(U(3, 10, 5), ctx.GetFromDate(sundayMorning, tracked, IntervalType.Shiftly));
        Assert.Equal(U(3, 10, 13), ctx.GetToDate(sundayMorning, tracked, IntervalType.Shiftly, 1));
        Assert.Equal(U(3, 10, 21), ctx.GetToDate(sundayMorning, tracked, IntervalType.Shiftly, 2));
        Assert.Equal(U(10, 27, 13), ctx.GetToDate(U(10, 27, 0, 30), tracked, IntervalType.Shiftly, 2)); // across the change to winter time: 14:00 local
        // A time in December of the year before lies before the shift scheme's start, so no shift
        // can be found.
        Assert.Throws<Exception>(() => ctx.GetShiftStart(new DateTime(2023, 12, 10, 9, 0, 0, DateTimeKind.Utc), tracked)); // before the shift scheme
    }

    [Fact]
    public async Task IsUserAuthorized_ByTheGroupsOfTheObjectsFolders()
    {
        using var db = new FlowDatabase();
        var administrators = db.Add(new Group { Name = "Administrators" });
        var readers = db.Add(new Group { Name = "Readers" });
        var others = db.Add(new Group { Name = "Others" });
        // Each user is in exactly one group, so each assert tests one path: Administrators, the
        // group on the folders, or neither.
        Username User(string name, Group group)
        {
            var user = db.Add(new Username { Name = name });
            db.Add(new GroupsUsername { GroupID = group.GroupID, UsernameID = user.UsernameID });
            return user;
        }
        Username admin = User("admin", administrators), alice = User("alice", readers), bob = User("bob", others);

        var root = db.Add(new ReportFolder { Name = "Root" });
        var child = db.Add(new ReportFolder { Name = "Child", ParentID = root.ReportFolderID });
        var open = db.Add(new ReportFolder { Name = "Open" });
        db.Add(new ReportFolderGroup { ReportFolderID = root.ReportFolderID, GroupID = readers.GroupID });
        var formFolder = db.Add(new FormFolder { Name = "Forms" });
        db.Add(new FormFolderGroup { FormFolderID = formFolder.FormFolderID, GroupID = readers.GroupID });

        using var ctx = db.NewContext();
        // Child has no group of its own, so Root's Readers group decides for it; Open has no group
        // at all and lets the Others user in.
        var chartInChild = new Chart { ReportFolderID = child.ReportFolderID };
        Assert.True(await ctx.IsUserAuthorizedAsync(admin, chartInChild));
        Assert.True(await ctx.IsUserAuthorizedAsync(alice, chartInChild)); // through the parent folder's group
        Assert.False(await ctx.IsUserAuthorizedAsync(bob, chartInChild));
        Assert.True(await ctx.IsUserAuthorizedAsync(bob, new Chart { ReportFolderID = open.ReportFolderID }));

        var dashboard = new Dashboard { ReportFolderID = root.ReportFolderID };
        Assert.True(await ctx.IsUserAuthorizedAsync(alice, dashboard));
        Assert.False(await ctx.IsUserAuthorizedAsync(bob, dashboard));
        // A chart on a dashboard is judged by the dashboard's folder, here Root, even though the
        // chart names no folder.
        Assert.False(await ctx.IsUserAuthorizedAsync(bob, new Chart { DashboardID = 1, Dashboard = dashboard }));

        var form = new Form { FormFolderID = formFolder.FormFolderID };
        Assert.True(await ctx.IsUserAuthorizedAsync(alice, form));
        Assert.False(await ctx.IsUserAuthorizedAsync(bob, form));
        Assert.True(await ctx.IsUserAuthorizedAsync(admin, form));
        // A null user is refused rather than causing an error.
        Assert.False(await ctx.IsUserAuthorizedAsync(null, form));
        // The checks leave the context's connection closed once all awaits have finished.
        Assert.Equal(System.Data.ConnectionState.Closed, ctx.Database.GetDbConnection().State);
    }

    [Fact]
    public void DataSourceInstanceDetails_ListTheAdministratorsWithTheirEmailAddresses()
    {
        using var db = new FlowDatabase();
        using (var ctx = db.NewContext())
        {
            ctx.SetPropertyValue("Instance", "Instance", "System.String", PropertyType.Configuration, true, "Plant A");
            ctx.SetPropertyValue("InstanceID", "Instance ID", "System.String", PropertyType.Configuration, true, "instance-5");
        }
        var administrators = db.Add(new Group { Name = "Administrators" });
        var withEmail = db.Add(new Username { Name = "ann" });
        var withoutEmail = db.Add(new Username { Name = "ben" });
        db.Add(new UsernameProperty { UsernameID = withEmail.UsernameID, Name = "Email", Value = "ann@example.com" });
        foreach (var user in new[] { withEmail, withoutEmail })
            db.Add(new GroupsUsername { GroupID = administrators.GroupID, UsernameID = user.UsernameID });

        using var read = db.NewContext();
        var details = JObject.Parse(read.GetDataSourceInstanceDetails("Historian"));
        // Property names are matched ignoring case, so the test does not depend on the JSON's
        // casing.
        JToken Get(JToken token, string name) => ((JObject)token).GetValue(name, StringComparison.OrdinalIgnoreCase);

        Assert.Equal("Plant A", (string)Get(details, "Instance"));
        Assert.Equal("instance-5", (string)Get(details, "InstanceID"));
        Assert.Equal("Historian", (string)Get(details, "DataSourceName"));
        var emails = Get(details, "Administrators").ToDictionary(a => (int)Get(a, "UsernameID"), a => (string)Get(a, "EmailAddress"));
        // An administrator with no Email property is still listed, with an empty string rather
        // than null.
        Assert.Equal(new Dictionary<int, string> { [withEmail.UsernameID] = "ann@example.com", [withoutEmail.UsernameID] = "" }, emails);
    }

    [Fact]
    public void CreateLimitInstance_LoadsThePluginFromItsPackage_CachesItsType_AndTakesProperties()
    {
        using var db = new FlowDatabase();
        // The test assembly itself becomes Limits.dll inside a package, next to a file that is not
        // an assembly.
        byte[] plugin = System.IO.File.ReadAllBytes(typeof(TestLimitPlugin).Assembly.Location);
        var package = db.Add(new Package { Name = "Limits", Version = "1", PackageBinary = Packages.FlowPackage(("Limits.dll", plugin), ("readme.txt", new byte[] { 1, 2 })) });
        // The LimitType name "Test Limit" matches the LimitTypeDescriptor on TestLimitPlugin,
        // while "Missing Limit" matches no type in the package.
        var known = db.Add(new Limit { Name = "Known", LimitTypeID = db.Add(new LimitType { Name = "Test Limit", PackageID = package.PackageID }).LimitTypeID });
        var unknown = db.Add(new Limit { Name = "Unknown", LimitTypeID = db.Add(new LimitType { Name = "Missing Limit", PackageID = package.PackageID }).LimitTypeID });

        using (var ctx = db.NewContext())
        {
            ILimitPlugin instance = ctx.CreateLimitInstance(known.LimitID);
            Assert.Equal(typeof(TestLimitPlugin).FullName, instance.GetType().FullName);
            Assert.NotEqual(typeof(TestLimitPlugin), instance.GetType()); // loaded from the package, not from the test

            // The values arrive as text: Factor is parsed as a double, Source is read as JSON into
            // an InputSourceConfiguration, and a name with no matching property is passed over
            // without error.
            instance.SetLimitPluginProperties(new[]
            {
                new KeyValuePair<string, string>("Factor", "2.5"),
                new KeyValuePair<string, string>("Source", "{\"InputSourceType\": \"Measure\", \"InputSourceID\": 5}"),
                new KeyValuePair<string, string>("NotAProperty", "x"),
            });
            // dynamic is needed because the loaded type is not the test's TestLimitPlugin, so a
            // cast to it would fail.
            dynamic limit = instance;
            Assert.Equal(2.5, (double)limit.Factor);
            Assert.Equal(InputSourceType.Measure, (InputSourceType)limit.Source.InputSourceType);
            Assert.Equal(5, (int?)limit.Source.InputSourceID);

            var error = Assert.Throws<Exception>(() => ctx.CreateLimitInstance(unknown.LimitID));
            Assert.Equal("Could not find a limit type implementation for Missing Limit in Limits 1", error.Message);
        }

        // the type is cached: a second call does not read the package again
        using (var ctx = db.NewContext())
        {
            // With every package binary cleared, the call below can only succeed through the
            // static _limitTypes map, which outlives each context.
            ctx.Database.ExecuteSql($"UPDATE [Package] SET [PackageBinary] = NULL");
            Assert.Equal(typeof(TestLimitPlugin).FullName, ctx.CreateLimitInstance(known.LimitID).GetType().FullName);
        }
    }

    /// <summary>
    /// A Logger transport that keeps only Error messages, adding them under a lock because it sits
    /// on the shared static Logger.
    /// </summary>
    private sealed class CapturedLog : ITransport
    {
        public List<string> Errors { get; } = new();
        public void Write(Level level, string message) { if (level == Level.Error) lock (Errors) Errors.Add(message); }
    }

    [Fact]
    public void Package_UnpacksXmlAndZippedPackages_AndRefusesOtherBinaries()
    {
        using var db = new FlowDatabase();
        var flowPackage = new FlowPackage
        {
            Name = "Platform", Version = "1", ComponentType = ComponentType.Platform,
            Files = new[] { new Data.File { Name = "root.txt", Content = new byte[] { 1 } } },
            Folders = new[] { new Folder { Name = "bin", Files = new[] { new Data.File { Name = "a.dll", Content = new byte[] { 2, 3 } } }, Folders = new[] { new Folder { Name = "x64" } } } }
        };
        byte[] xml;
        using (var stream = new MemoryStream())
        {
            new System.Xml.Serialization.XmlSerializer(typeof(FlowPackage)).Serialize(stream, flowPackage);
            xml = stream.ToArray();
        }
        // The same XML is stored raw and zipped, so the loop checks that both forms give the same
        // tree; the three bytes are neither form.
        int xmlId = db.Add(new Package { Name = "Xml", PackageBinary = xml }).PackageID;
        int zipId = db.Add(new Package { Name = "Zip", PackageBinary = Packages.Zip(xml) }).PackageID;
        int otherId = db.Add(new Package { Name = "Other", PackageBinary = new byte[] { 1, 2, 3 } }).PackageID;

        using var ctx = db.NewContext();
        foreach (int id in new[] { xmlId, zipId })
        {
            // Each unpack goes to a fresh folder under the temp path, deleted afterwards, so runs
            // never see each other's files.
            string folder = Path.Combine(Path.GetTempPath(), $"unpack-{Guid.NewGuid():N}");
            Package package = ctx.Packages.First(e => e.PackageID == id);
            package.Unpack(folder);
            Assert.Equal(new byte[] { 1 }, System.IO.File.ReadAllBytes(Path.Combine(folder, "root.txt")));
            Assert.Equal(new byte[] { 2, 3 }, System.IO.File.ReadAllBytes(Path.Combine(folder, "bin", "a.dll")));
            // An empty folder in the package is still created on disk.
            Assert.True(Directory.Exists(Path.Combine(folder, "bin", "x64")));
            Assert.Equal("a.dll", package.GetFlowPackage().Folders[0].Files[0].Name);
            Directory.Delete(folder, true);
        }
        // A package with no files at its root must still unpack its folders, whether raw or
        // zipped.
        var onlyFolders = new FlowPackage { Name = "OnlyFolders", Version = "1", ComponentType = ComponentType.Engine, Folders = new[] { new Folder { Name = "bin", Files = new[] { new Data.File { Name = "tool.txt", Content = new byte[] { 4 } } } } } };
        using (var stream = new MemoryStream())
        {
            new System.Xml.Serialization.XmlSerializer(typeof(FlowPackage)).Serialize(stream, onlyFolders);
            foreach (byte[] binary in new[] { stream.ToArray(), Packages.Zip(stream.ToArray()) })
            {
                string folder = Path.Combine(Path.GetTempPath(), $"unpack-{Guid.NewGuid():N}");
                new Package { PackageBinary = binary }.Unpack(folder);
                Assert.Equal(new byte[] { 4 }, System.IO.File.ReadAllBytes(Path.Combine(folder, "bin", "tool.txt")));
                Directory.Delete(folder, true);
            }
        }

        Package other = ctx.Packages.First(e => e.PackageID == otherId);
        var log = new CapturedLog();
        // The transport is removed in finally because Logger.Transports is static and later tests
        // would otherwise collect these errors too.
        Logger.Transports.Add(log);
        try
        {
            Assert.Throws<InvalidDataException>(() => other.Unpack(Path.Combine(Path.GetTempPath(), $"unpack-{Guid.NewGuid():N}")));
            Assert.Contains(log.Errors, e => e.StartsWith("An error occured while trying to unpack the modules."));
        }
        finally
        {
            Logger.Transports.Remove(log);
        }
        // GetFlowPackage fails on the same bytes with a plain Exception that carries the same
        // message prefix, whereas Unpack threw InvalidDataException.
        Assert.StartsWith("An error occured while trying to unpack the modules.", Assert.Throws<Exception>(() => other.GetFlowPackage()).Message);
        var unwritable = new Package { PackageBinary = Packages.FlowPackage(("bin/a.dll", new byte[] { 1 })) }; // a file in a folder the package lacks
        Assert.Throws<DirectoryNotFoundException>(() => unwritable.Unpack(Path.Combine(Path.GetTempPath(), $"unpack-{Guid.NewGuid():N}")));
    }
}
