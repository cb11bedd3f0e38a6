/*
 * Exercises the plugin framework from the outside. It checks how query templates with bracketed
 * placeholders become parameterised SQL, and how the plugin base classes take a time zone and tags
 * and raise their events. It also checks how the static host shutdown flag and event behave. The
 * placeholder test drives the PlaceholderReplacement builders through the Replaced helper, which
 * compares both the rewritten query and the parameter dictionary. The plugin test reaches three
 * small private subclasses only through the framework interfaces, so it checks what the base
 * classes wire up.
 */
using System.ComponentModel;
using Flow.Plugin;
using Flow.Plugin.Consumer;
using Flow.Plugin.Consumer.Common;
using Flow.Plugin.Consumer.Enums;
using Flow.Plugin.DataSource;
using Flow.Plugin.Realtime;
using Xunit;
using RealtimeFolder = Flow.Plugin.Realtime.Folder;
using RealtimeItem = Flow.Plugin.Realtime.Item;
using MeasureValue = Flow.Plugin.Consumer.MeasureValue;
using RawValue = Flow.Plugin.Realtime.RawValue;

namespace Flow.Tests;

public class PluginFrameworkTests
{
    /// <summary>
    /// Compares the query text exactly, and the parameters as a dictionary built from the expected
    /// name/value pairs. Dictionary equality uses each value's Equals, so an expected int 3 does
    /// not match a returned 3L; that is why the calls below spell out types such as 3L and 7.0.
    /// Duplicate expected names would make ToDictionary throw.
    /// </summary>
    private static void Replaced((string Query, Dictionary<string, object> Parameters) result, string query, params (string Name, object Value)[] parameters)
    {
        Assert.Equal(query, result.Query);
        Assert.Equal(parameters.ToDictionary(p => p.Name, p => p.Value), result.Parameters);
    }

    [Fact]
    public void PlaceholderReplacement_TurnsTemplatesIntoParameters()
    {
        // The measure's own UOM (m3/h) differs from the model attribute UOM (m3), so the nested
        // placeholder below shows which of the two is used.
        var measure = new Measure { MeasureID = 5, Name = "Flow", UOM = "m3/h", ModelAttributes = new() { ["Area"] = "North", ["UOM"] = "m3" } };
        // Each known placeholder becomes a lower-case @FlowParameter_ name, and the single quotes
        // around it are dropped. ModelAttribute("Area") becomes
        // @FlowParameter_ModelAttribute_area. The ModelAttribute nested inside EventAttribute is
        // replaced by its literal value m3 rather than by a parameter. The EventAttribute around
        // it stays as text with its quotes removed, and [Unknown] stays as written.
        Replaced(PlaceholderReplacement.CreateMeasureDetails("SELECT [MeasureID], '[measurename]', '[ModelAttribute(\"Area\")]', '[EventAttribute(\"[ModelAttribute(\"UOM\")]\")]', [Unknown]", measure),
            "SELECT @FlowParameter_measureid, @FlowParameter_measurename, @FlowParameter_ModelAttribute_area, [EventAttribute(\"m3\")], [Unknown]",
            ("@FlowParameter_measureid", 5), ("@FlowParameter_measurename", "Flow"), ("@FlowParameter_ModelAttribute_area", "North"));

        // The 123 milliseconds make the formatted times show how many fractional digits each
        // precision keeps.
        var start = new DateTime(2024, 5, 1, 6, 0, 0, 123, DateTimeKind.Utc);
        // AttributeValue B1 matches the Batch entry of EventAttributes, and [Attribute] below
        // resolves to that key, Batch, not to B1.
        var value = new MeasureValue { MeasureValueID = 9, Value = 1.5, Quality = 192, Preferred = true, AttributeValue = "B1", EventAttributes = new() { ["Batch"] = "B1" } };
        var period = new TimePeriod { TimePeriodID = 3, PeriodStart = start, PeriodEnd = start.AddHours(1) };
        // Beyond the renaming, the value types are part of the result. [MeasureValue] stays the
        // double 1.5, while [StringValue] is the text "1.5" and [Preferred] is the text "true".
        // [PeriodStartUTC] is text in year/month/day order with three fractional digits at
        // millisecond precision, and [TimePeriodID] is a long.
        Replaced(PlaceholderReplacement.CreateTimeBasedMeasureValue("[MeasureValue] '[StringValue]' '[PeriodStartUTC]' [Quality] [Preferred] '[Attribute]' [TimePeriodID]", value, period, DateTimePrecision.MilliSecond),
            "@FlowParameter_measurevalue @FlowParameter_stringvalue @FlowParameter_periodstartutc @FlowParameter_quality @FlowParameter_preferred @FlowParameter_attribute @FlowParameter_timeperiodid",
            ("@FlowParameter_measurevalue", 1.5), ("@FlowParameter_stringvalue", "1.5"), ("@FlowParameter_periodstartutc", "2024/05/01 06:00:00.123"), ("@FlowParameter_quality", 192),
            ("@FlowParameter_preferred", "true"), ("@FlowParameter_attribute", "Batch"), ("@FlowParameter_timeperiodid", 3L));
        // At nanosecond precision the end time (start plus one hour) carries seven fractional
        // digits, so .123 becomes .1230000.
        Assert.Equal("2024/05/01 07:00:00.1230000", PlaceholderReplacement.CreateTimeBasedMeasureValue("[PeriodEndUTC]", value, period, DateTimePrecision.NanoSecond).Item2["@FlowParameter_periodendutc"]);
        // The culture is saved and restored in finally, so a failing assertion does not leave the
        // rest of this thread under another culture.
        var culture = System.Globalization.CultureInfo.CurrentCulture;
        System.Globalization.CultureInfo.CurrentCulture = new System.Globalization.CultureInfo("fi-FI"); // time separator '.'
        try
        {
            // The output still uses ':' between hours, minutes and seconds under this culture,
            // which shows the formatting does not follow the current culture.
            Assert.Equal("2024/05/01 07:00:00.123", PlaceholderReplacement.CreateTimeBasedMeasureValue("[PeriodEndUTC]", value, period, DateTimePrecision.MilliSecond).Item2["@FlowParameter_periodendutc"]);
            // The comment builder formats its date the same way; an empty user list is enough
            // because only the date placeholder is used.
            Assert.Equal("2024/05/01 06:00:00.123", PlaceholderReplacement.CreateTimeBasedMeasureValueComment("[MeasureCommentDateTimeUTC]", new MeasureValueComment { DateTime = start }, new()).Item2["@FlowParameter_measurecommentdatetimeutc"]);
        }
        finally
        {
            System.Globalization.CultureInfo.CurrentCulture = culture;
        }

        // The comment builders search this list by ID to turn a username ID into a name, and
        // CreateUser reads the Email property for [EMAIL].
        var users = new List<Username> { new() { UsernameID = 4, Name = "ann", Properties = new[] { new Property { Name = "Email", Value = "ann@example.com" } } } };
        // [MeasureCommentUsername] is resolved by looking up usernameID 4 in the list, so the
        // parameter holds the user's name rather than the number.
        Replaced(PlaceholderReplacement.CreateTimeBasedMeasureValueComment("[MeasureComment] [MeasureCommentUsername]", new MeasureValueComment { Comment = "ok", usernameID = 4 }, users),
            "@FlowParameter_measurecomment @FlowParameter_measurecommentusername", ("@FlowParameter_measurecomment", "ok"), ("@FlowParameter_measurecommentusername", "ann"));

        var scheme = new EventScheme { EventSchemeID = 2, Name = "Batches", Description = "All batches" };
        // The event period has a start but no end, which makes [PeriodEndUTC] and
        // [PeriodEndQuality] empty in the calls below.
        var eventPeriod = new EventPeriod { EventPeriodID = 8, PeriodStart = start, PeriodStartQuality = 192, EventScheme = scheme };
        var eventValue = new MeasureEventPeriodValue { MeasureEventPeriodValueID = 11, Value = 7, EventAttributes = new() { ["Batch No"] = "B7" } };
        // "Batch No" is lower-cased with its space turned into an underscore, giving
        // @FlowParameter_EventAttribute_batch_no. The value 7 comes back as the double 7.0. The
        // missing period end becomes DBNull.Value, the ADO.NET form of SQL NULL.
        Replaced(PlaceholderReplacement.CreateEventBasedMeasureValue("'[EventAttribute(\"Batch No\")]' [MeasureEventPeriodValue] [EventSchemeName] '[PeriodEndUTC]'", eventValue, eventPeriod, DateTimePrecision.MilliSecond),
            "@FlowParameter_EventAttribute_batch_no @FlowParameter_measureeventperiodvalue @FlowParameter_eventschemename @FlowParameter_periodendutc",
            ("@FlowParameter_EventAttribute_batch_no", "B7"), ("@FlowParameter_measureeventperiodvalue", 7.0), ("@FlowParameter_eventschemename", "Batches"), ("@FlowParameter_periodendutc", DBNull.Value));
        // Here the username is taken straight from the comment rather than from a user lookup, and
        // the value ID comes back as a long.
        Replaced(PlaceholderReplacement.CreateEventBasedMeasureValueComment("[MeasureCommentUsername] [MeasureCommentMeasureValueID]", new MeasureEventPeriodValueComment { Username = "ann", MeasureEventPeriodValueId = 11 }),
            "@FlowParameter_measurecommentusername @FlowParameter_measurecommentmeasurevalueid", ("@FlowParameter_measurecommentusername", "ann"), ("@FlowParameter_measurecommentmeasurevalueid", 11L));

        Replaced(PlaceholderReplacement.CreateEventSchemeDetails("[EventSchemeID] '[EventSchemeName]' [EventSchemeDescription]", scheme),
            "@FlowParameter_eventschemeid @FlowParameter_eventschemename @FlowParameter_eventschemedescription",
            ("@FlowParameter_eventschemeid", 2), ("@FlowParameter_eventschemename", "Batches"), ("@FlowParameter_eventschemedescription", "All batches"));
        // Unlike the event-based value above, the missing end quality comes back here as a plain
        // null, not DBNull.Value.
        Replaced(PlaceholderReplacement.CreateEventSchemeValue("[EventPeriodID] [PeriodStartQuality] [PeriodEndQuality]", eventPeriod, DateTimePrecision.MilliSecond),
            "@FlowParameter_eventperiodid @FlowParameter_periodstartquality @FlowParameter_periodendquality",
            ("@FlowParameter_eventperiodid", 8L), ("@FlowParameter_periodstartquality", 192), ("@FlowParameter_periodendquality", null));
        // This overload adds one event attribute, whose name and value each become their own
        // parameter.
        Replaced(PlaceholderReplacement.CreateEventSchemeValue("[EventAttributeName] = '[EventAttributeValue]'", eventPeriod, new EventAttributeValue { Attribute = "Grade", Value = "A" }, DateTimePrecision.MilliSecond),
            "@FlowParameter_eventattributename = @FlowParameter_eventattributevalue", ("@FlowParameter_eventattributename", "Grade"), ("@FlowParameter_eventattributevalue", "A"));
        // UsernameId 4 is resolved through the user list, as in the time-based comment builder,
        // and the comment time is formatted as text.
        Replaced(PlaceholderReplacement.CreateEventSchemeValue("[Comment] [Username] [DateTimeUTC]", eventPeriod, new EventPeriodComment { Comment = "late", UsernameId = 4, DateTime = start }, users, DateTimePrecision.MilliSecond),
            "@FlowParameter_comment @FlowParameter_username @FlowParameter_datetimeutc", ("@FlowParameter_comment", "late"), ("@FlowParameter_username", "ann"), ("@FlowParameter_datetimeutc", "2024/05/01 06:00:00.123"));

        // [EMAIL] still finds the Email property, so matching ignores case. A property the user
        // lacks, such as Mobile, becomes the text "NULL", not null or DBNull.
        Replaced(PlaceholderReplacement.CreateUser("[UsernameID] [Name] [EMAIL] [Mobile]", users[0]),
            "@FlowParameter_usernameid @FlowParameter_name @FlowParameter_email @FlowParameter_mobile",
            ("@FlowParameter_usernameid", 4), ("@FlowParameter_name", "ann"), ("@FlowParameter_email", "ann@example.com"), ("@FlowParameter_mobile", "NULL"));
        // The tuple supplies name, low and high in that order; [Other] is none of them and stays
        // as written.
        Replaced(PlaceholderReplacement.CreateException("[Name] [Low] [High] [Other]", ("Too high", "1", "9")),
            "@FlowParameter_name @FlowParameter_low @FlowParameter_high [Other]", ("@FlowParameter_name", "Too high"), ("@FlowParameter_low", "1"), ("@FlowParameter_high", "9"));
    }

    /// <summary>
    /// Smallest concrete data source: the empty Connect and Disconnect satisfy the abstract
    /// members, and Zone exposes the inherited TimeZoneInfo so the test can see what
    /// SetTimeZoneInfo stored.
    /// </summary>
    private class Historian : DataSourcePluginBase
    {
        public override void Connect() { }
        public override void Disconnect() { }
        public TimeZoneInfo Zone => TimeZoneInfo;
    }

    /// <summary>
    /// ApplyTagConfig records the references of the assigned tags, Start raises one value change
    /// for the first tag, and GetFolders returns a single fixed folder. Start needs Tags set and
    /// non-empty, since First throws otherwise.
    /// </summary>
    private class TagConfigPlugin : RealtimeWithTagConfigBase
    {
        public List<string> Applied { get; } = new();
        /// <summary>
        /// The test reads these arguments back by reflection as ModelAttributesFunction.
        /// </summary>
        [Flow.Plugin.Realtime.ModelAttributes("Area", "UOM")] public string Area { get; set; }
        public override void ApplyTagConfig() => Applied.AddRange(Tags.Select(t => t.Reference));
        public override void Start() => OnValueChanged(Tags.First().Reference, new RawValue { Value = 1.5 });
        public override void Stop() { }
        public override IEnumerable<RealtimeFolder> GetFolders(IEnumerable<RealtimeItem> tags) => new[] { new RealtimeFolder { Name = "Tags" } };
    }

    /// <summary>
    /// Start raises one metadata change for T1, which lets the test check that the base class
    /// routes it to TagMetaDataChanged.
    /// </summary>
    private class MetaDataPlugin : RealtimeWithTagMetaDataBase
    {
        public override void Start() => OnTagMetaDataChanged("T1", new Dictionary<string, string> { ["UOM"] = "bar" });
        public override void Stop() { }
        public override IEnumerable<RealtimeFolder> GetFolders(IEnumerable<RealtimeItem> tags) => Array.Empty<RealtimeFolder>();
    }

    [Fact]
    public void PluginBaseClasses_TakeTheTimeZone_Tags_AndRaiseTheirEvents()
    {
        var historian = new Historian();
        IDataSourcePlugin dataSource = historian;
        // Setting the zone through the interface must reach the protected property that the
        // subclass reads.
        dataSource.SetTimeZoneInfo(TimeZoneInfo.Utc);
        Assert.Same(TimeZoneInfo.Utc, historian.Zone);
        Assert.Equal(20, dataSource.MaxConcurrentConnections);
        // The same 20 must also be declared through DefaultValueAttribute on the property, found
        // here through TypeDescriptor.
        Assert.Equal(20, TypeDescriptor.GetProperties(historian)[nameof(DataSourcePluginBase.MaxConcurrentConnections)].Attributes.OfType<DefaultValueAttribute>().Single().Value);

        var tagConfig = new TagConfigPlugin();
        IRealtime realtime = tagConfig;
        var values = new List<(string, double?)>();
        // The handler is attached before Start, and the assertion right after Start relies on the
        // event arriving during that call.
        realtime.ValueChanged += (_, e) => values.Add((e.Tag, e.RawValue.Value));
        var configurable = Assert.IsAssignableFrom<IHaveTagConfig>(realtime);
        // Tags must be assigned before ApplyTagConfig and Start, because both read them and Start
        // takes the first.
        configurable.Tags = new[] { new Tag { Reference = "T1" }, new Tag { Reference = "T2" } };
        configurable.ApplyTagConfig();
        realtime.Start();
        Assert.Equal(new[] { "T1", "T2" }, tagConfig.Applied);
        // Only the first tag produces a value, matching TagConfigPlugin.Start.
        Assert.Equal(new[] { ("T1", (double?)1.5) }, values);
        Assert.Equal("Tags", realtime.GetFolders(new[] { new RealtimeItem { Reference = "T1" } }).Single().Name);
        Assert.Equal(new[] { "Area", "UOM" }, typeof(TagConfigPlugin).GetProperty("Area").GetCustomAttributes(false).OfType<Flow.Plugin.Realtime.ModelAttributes>().Single().ModelAttributesFunction);
        // A null first argument to the report server attribute is rejected when the attribute is
        // constructed.
        Assert.Throws<ArgumentNullException>(() => new Flow.Plugin.ReportServer.ReportServerTypeDescriptorAttribute(null, "", default, default, default, default));

        IRealtime metaData = new MetaDataPlugin();
        var changes = new List<TagMetaDataChangedEventArgs>();
        // The metadata event is declared on ICanUpdateTagMetaData, not IRealtime, so the plugin is
        // cast to reach it.
        Assert.IsAssignableFrom<ICanUpdateTagMetaData>(metaData).TagMetaDataChanged += (_, e) => changes.Add(e);
        metaData.Start();
        Assert.Equal(("T1", "bar"), (changes.Single().Tag, changes.Single().TagMetaData["UOM"]));
    }

    [Fact]
    public void Host_ShutdownFlag_AndEvent()
    {
        int raised = 0;
        EventHandler handler = (_, _) => raised++;
        // Shutdown is a static event, so the handler is removed in finally; otherwise later raises
        // elsewhere would keep counting here.
        Host.Shutdown += handler;
        try
        {
            // Setting the flag and raising the event are separate calls: the flag is checked
            // first, then one raise must reach the handler exactly once.
            Host.SetShuttingdownFlag();
            Assert.True(Host.ShuttingDown);
            Host.RaiseShutdownEvent();
            Assert.Equal(1, raised);
        }
        finally
        {
            Host.Shutdown -= handler;
        }
    }
}
