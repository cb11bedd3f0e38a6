/*
 * Exercises model helpers in memory, with no database involved. The tests cover service-address
 * building and local-host checks on Platform and Connection, and enum description, image-key and
 * value lookup in two helper classes. They also cover DataTable round trips, hierarchical measure
 * names, username conversions between database and model objects, template entity bookkeeping,
 * theme resets, and culture text lookup with its TypeConverter.
 */
using System.ComponentModel;
using Flow.Data;
using Flow.Data.Extensions;
using Flow.Plugin.ReportServer;
using Xunit;
using Culture = Flow.Data.Models.Culture;
using DataEnumHelper = Flow.Data.EnumHelper;
using ReportServerEnumHelper = Flow.Plugin.ReportServer.EnumHelper;

namespace Flow.Tests;

public class ModelHelperTests
{
    [Fact]
    public void Platform_IsLocalHost_AndServiceAddresses()
    {
        // the first call fixes -port and -useHttps for the process, as the platform's own arguments do
        Assert.Equal("https://plant:4600/flow-software/flow/instances/i1/platform/", new Platform { Host = "plant" }.GetPlatformServiceUri("i1", new[] { "-port", "4600", "-useHttps" }));
        // The explicit false flag gives http. The port 4700 written in Host wins over the "-port
        // 1" argument.
        Assert.Equal("http://plant:4700/flow-software/flow/instances/i1/platform/", new Platform { Host = "plant:4700" }.GetPlatformServiceUri("i1", false, new[] { "-port", "1" }));

        Assert.True(Platform.IsLocalHost("localhost"));
        Assert.True(Platform.IsLocalHost("http://127.0.0.1:4501"));
        // The machine's own host name counts as local.
        Assert.True(Platform.IsLocalHost(System.Net.Dns.GetHostName()));
        Assert.False(Platform.IsLocalHost("flow-host.invalid"));
        // The static form, given a semicolon list, answers true here because localhost is its
        // second entry. The instance form in the next assertion answers false for a list whose
        // first entry is localhost.
        Assert.True(Platform.IsLocalHost("flow-host.invalid;localhost"));
        Assert.False(new Platform { Host = "localhost;flow-host.invalid" }.IsLocalHost());

        Assert.Equal(new Uri("http://plant:4501/"), Platform.GetHostBaseUri(false, "plant", 4501));
        // Only the first list entry is used, and a port written in the host replaces the default
        // 4501.
        Assert.Equal(new Uri("https://plant:9000/"), Platform.GetHostBaseUri(true, "plant:9000;alias", 4501));
        // A scheme in the host overrides the useHttps flag, in both directions; without a port,
        // the default 4501 is used.
        Assert.Equal(new Uri("https://plant:4501/"), Platform.GetHostBaseUri(false, "https://plant", 4501));
        Assert.Equal(new Uri("http://plant:80/"), Platform.GetHostBaseUri(true, "http://plant:80", 4501));

        const string instanceUri = "https://server:4501/flow-software/flow/instances/i1/platform/";
        var connection = new Connection { ConnectionID = 5, Platform = new Platform { Host = "collector" } };
        // The host is taken from the connection's platform, so collector replaces server. The
        // scheme, port and path come from instanceUri, and dataSources/5/ is appended.
        Assert.Equal("https://collector:4501/flow-software/flow/instances/i1/platform/dataSources/5/", connection.GetDataSourceServiceUri(instanceUri));
        connection.Platform.Parent = new Platform { Host = "http://gateway:8080" };
        Assert.Equal("http://gateway:8080/flow-software/flow/instances/i1/platform/dataSources/5/jobs", connection.GetDataSourceServiceJobsUri(instanceUri));
        // With no platform, the instance URI is kept unchanged.
        Assert.Equal(instanceUri + "dataSources/6/", new Connection { ConnectionID = 6 }.GetDataSourceServiceUri(instanceUri));
    }

    [Fact]
    public void EnumHelpers_GiveDescriptionsImageKeysAndValues()
    {
        Assert.Equal("Time Chart", DataEnumHelper.GetDescription(ChartFactoryType.TimeBased));
        Assert.Equal("Calendar", DataEnumHelper.GetImageKey(ChartFactoryType.TimeBased));
        Assert.Equal("Background", DataEnumHelper.GetDescription(NamedColor.Background));
        Assert.Equal("Background", DataEnumHelper.GetImageKey(NamedColor.Background));
        Assert.Equal(new[] { "Form", "Time Chart", "Event Chart", "Component" }, DataEnumHelper.GetDescriptions(typeof(ChartFactoryType)).Cast<KeyValuePair<Enum, string>>().Select(e => e.Value));
        Assert.Equal(new[] { "Form", "Calendar", "Event", "Label" }, DataEnumHelper.GetImageKeys(typeof(ChartFactoryType)).Cast<KeyValuePair<Enum, string>>().Select(e => e.Value));
        // The params overload excludes the listed values, leaving TimeBased and EventBased.
        Assert.Equal(new[] { ChartFactoryType.TimeBased, ChartFactoryType.EventBased }, DataEnumHelper.GetDescriptions(ChartFactoryType.Form, ChartFactoryType.Component).Keys);
        Assert.Equal("Event", DataEnumHelper.GetImageKeys<ChartFactoryType>()[ChartFactoryType.EventBased]);
        Assert.Equal(ChartFactoryType.EventBased, DataEnumHelper.GetValue<ChartFactoryType>("EventBased"));
        // GetValue accepts the member name, numeric text (3 for EventBased) or the description. A
        // case mismatch throws ArgumentException unless ignoreCase is set, and whitespace-only
        // input throws ArgumentNullException.
        Assert.Equal(ChartFactoryType.EventBased, DataEnumHelper.GetValue<ChartFactoryType>("3"));
        Assert.Equal(ChartFactoryType.EventBased, DataEnumHelper.GetValue<ChartFactoryType>("Event Chart"));
        Assert.Equal(ChartFactoryType.EventBased, DataEnumHelper.GetValue<ChartFactoryType>("event chart", ignoreCase: true));
        Assert.Throws<ArgumentException>(() => DataEnumHelper.GetValue<ChartFactoryType>("event chart"));
        Assert.Throws<ArgumentNullException>(() => DataEnumHelper.GetValue<ChartFactoryType>(" "));

        Assert.Equal("Time Series", ReportServerEnumHelper.GetDescription(TimeBasedDefinitionType.TimeSeries));
        // Excluding NotSupported leaves every member but one.
        Assert.Equal(Enum.GetValues<TimeBasedDefinitionType>().Length - 1, ReportServerEnumHelper.GetDescriptions(TimeBasedDefinitionType.NotSupported).Count);
        Assert.Equal(TimeBasedDefinitionType.TimeSeries, ReportServerEnumHelper.GetValue<TimeBasedDefinitionType>("time series", true));
        Assert.Equal(TimeBasedDefinitionType.TimeSeries, ReportServerEnumHelper.GetValue<TimeBasedDefinitionType>(((int)TimeBasedDefinitionType.TimeSeries).ToString()));
        Assert.Throws<ArgumentException>(() => ReportServerEnumHelper.GetValue<TimeBasedDefinitionType>("time series"));
    }

    /// <summary>
    /// The properties cover a reference type, value types, a nullable double, a DateTime, an enum
    /// and a nullable enum, so every conversion path of the round trip is hit.
    /// </summary>
    public class Reading
    {
        public string Name { get; set; }
        public int Count { get; set; }
        public double? Value { get; set; }
        public DateTime When { get; set; }
        public IntervalType Interval { get; set; }
        public IntervalType? Next { get; set; }
        public bool Good { get; set; }
    }

    [Fact]
    public void DataTable_RoundTripsObjects()
    {
        var readings = new[]
        {
            new Reading { Name = "a", Count = 1, Value = 2.5, When = new DateTime(2024, 1, 2, 3, 4, 5), Interval = IntervalType.Hourly, Next = IntervalType.Daily, Good = true },
            new Reading { Name = null, Count = 2, Value = null, When = new DateTime(2024, 2, 3), Interval = IntervalType.Daily },
        };

        var table = readings.ToDataTable();
        // Enum columns are stored as int, and a null Value becomes DBNull in its cell.
        Assert.Equal(typeof(int), table.Columns[nameof(Reading.Interval)].DataType);
        Assert.Equal(DBNull.Value, table.Rows[1][nameof(Reading.Value)]);

        var back = table.Translate<Reading>().ToArray();
        // Translate restores equal objects, including the null Name, Value and Next of the second
        // reading.
        Assert.Equivalent(readings, back, strict: true);

        // Swapping the enum columns for string columns checks that Translate also parses enum
        // names from text, for both the plain and the nullable enum.
        table.Columns.Remove(nameof(Reading.Interval));
        table.Columns.Add(nameof(Reading.Interval), typeof(string));
        table.Rows[0][nameof(Reading.Interval)] = "Weekly";
        table.Columns.Remove(nameof(Reading.Next));
        table.Columns.Add(nameof(Reading.Next), typeof(string));
        table.Rows[0][nameof(Reading.Next)] = "Monthly";
        Assert.Equal((IntervalType.Weekly, IntervalType.Monthly), table.Translate<Reading>().Select(e => (e.Interval, e.Next)).First());
    }

    [Fact]
    public void Measure_HierarchicalName_AndUsernameModels()
    {
        var measure = new Measure { Name = "Flow", UOM = "m3/h", Metric = new Metric { Name = "Plant" }, Parent = new Measure { Name = "Line", Parent = new Measure { Name = "Area" } } };
        // The metric name comes first, then ancestors from the outermost down, then the measure's
        // own name: Plant, Area, Line, Flow. IncludeUOM appends the unit in parentheses.
        Assert.Equal("Plant.Area.Line.Flow", measure.HierarchicalName());
        Assert.Equal("Plant.Area.Line.Flow (m3/h)", measure.HierarchicalName(IncludeUOM: true));
        // With an EventScheme and no Metric, the scheme name is the prefix. UOM is unset, so no
        // unit is appended even though true is passed.
        Assert.Equal("Events.Count", new Measure { Name = "Count", EventScheme = new EventScheme { Name = "Events" } }.HierarchicalName(true));

        var user = new Username { UsernameID = 3, Name = "ann", TypeID = 1 };
        user.UsernameProperties.Add(new UsernameProperty { Name = "Email", Value = "ann@example.com", DataType = "System.String", Label = "E-mail", PropertyTypeID = PropertyType.Configuration, DisplayOrder = 2, Readonly = true });
        // CreateModelObject copies the id, name and type, and maps UsernameProperties into
        // Properties, keeping Label, DisplayOrder and Readonly.
        Data.Models.Username model = user.CreateModelObject();
        Assert.Equal((3, "ann", 1), (model.UsernameID, model.Name, model.TypeID));
        Assert.Equal(("Email", "ann@example.com", "E-mail", 2, true), (model.Properties[0].Name, model.Properties[0].Value, model.Properties[0].Label, model.Properties[0].DisplayOrder, model.Properties[0].Readonly));

        Username back = model.CreateDBObject();
        Assert.Equal(("ann", 1), (back.Name, back.TypeID));
        var property = Assert.Single(back.UsernameProperties);
        // CreateDBObject sets each property's back-reference to the new Username, and DataType and
        // PropertyTypeID survive the trip through the model.
        Assert.Same(back, property.Username);
        Assert.Equal(("Email", "ann@example.com", "System.String", PropertyType.Configuration), (property.Name, property.Value, property.DataType, property.PropertyTypeID));
    }

    [Fact]
    public void TemplateServerEntities_RemoveAllAndAdd_IncludeFormProperties()
    {
        var entities = new Data.Models.TemplateServerEntities();
        entities.FormProperties.AddRange(new[] { new Data.Models.FormProperty { TemplateServerID = 1 }, new Data.Models.FormProperty { TemplateServerID = 2 } });
        entities.Charts.AddRange(new[] { new Data.Models.Chart { TemplateServerID = 1 }, new Data.Models.Chart { TemplateServerID = 2 } });

        // RemoveAll(1) drops the entities with TemplateServerID 1 from both FormProperties and
        // Charts.
        entities.RemoveAll(1);
        Assert.Equal(2, Assert.Single(entities.FormProperties).TemplateServerID);
        Assert.Equal(2, Assert.Single(entities.Charts).TemplateServerID);

        var added = new Data.Models.TemplateServerEntities();
        added.FormProperties.Add(new Data.Models.FormProperty { Name = "Width" });
        added.Charts.Add(new Data.Models.Chart { Name = "Trend" });
        // Add copies the entities of added into this set and stamps them with TemplateServerID 7.
        entities.Add(added, 7);
        Assert.Equal(7, entities.FormProperties.Single(e => e.Name == "Width").TemplateServerID);
        Assert.Equal(7, entities.Charts.Single(e => e.Name == "Trend").TemplateServerID);
    }

    [Fact]
    public void ServerThemeDefinition_Reset_GivesEachThemesColors()
    {
        var dark = new Data.Models.ServerThemeDefinition().Reset("Dark");
        Assert.Equal(new[] { "Icon", "Logo" }, dark.Images.Keys);
        // NamedColors holds one entry per NamedColor member.
        Assert.Equal(Enum.GetValues<NamedColor>().Length, dark.NamedColors.Count);
        Assert.Equal(("#000000", "#FFFFFF", "#444444"), (dark.NamedColors["Window"], dark.NamedColors["Window Text"], dark.NamedColors["Background"]));
        Assert.Equal(3, dark.DashboardSettings["Panel Padding"]);

        // Reset on an existing definition replaces its colours with those of the Blue theme.
        var blue = dark.Reset("Blue");
        Assert.Equal(("#FFFFFF", "#000000", "#E6E6E6"), (blue.NamedColors["Window"], blue.NamedColors["Window Text"], blue.NamedColors["Border"]));
        Assert.Equal("#F2F2F2", new Data.Models.ServerThemeDefinition().Reset("Light").NamedColors["Header"]);
    }

    [Fact]
    public void Culture_GetsTheBestText_AndConvertsToAndFromString()
    {
        var culture = new Culture().Set("Flow").Set("fr-FR", "Flux").Set("nl-NL", "Stroom");
        Assert.Equal("Stroom", culture.Get("NL-nl"));
        // The lookup goes to an exact match first, ignoring case. fr-CA then falls back to another
        // culture of the same language, fr-FR, and an unknown culture falls back to the default
        // text.
        Assert.Equal("Flux", culture.Get("fr-CA"));
        Assert.Equal("Flow", culture.Get("es-ES"));
        Assert.Equal("Flow", culture.Get());
        Assert.Equal("Flow", culture.Get("e"));
        // An "e" entry does not count as a language match for es-ES. With no default text set, the
        // result is the empty string.
        Assert.Equal("", new Culture().Set("e", "E").Get("es-ES"));
        Assert.Equal("", new Culture().Set("it-IT", "Flusso").Get("es-ES"));
        Assert.Equal("Pumpe", new Culture().Set("Pump").Set("de-AT", "Pumpe").Get("de-DE")); // "default" is no German culture

        TypeConverter converter = TypeDescriptor.GetConverter(typeof(Culture));
        string text = converter.ConvertToInvariantString(culture);
        var back = (Culture)converter.ConvertFromInvariantString(text);
        // Converting to text and back gives an equal Culture. Plain text with no culture parts
        // becomes the default text.
        Assert.Equal(culture, back);
        Assert.Equal("Flux", back.Get("FR-fr"));
        Assert.Equal("Plain", ((Culture)converter.ConvertFromInvariantString("Plain")).Get());
    }
}
