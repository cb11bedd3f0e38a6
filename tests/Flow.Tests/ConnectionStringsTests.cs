/*
 * Drives the Bootstrap's POST bootstrap/ConnectionStrings endpoint through an in-process
 * BootstrapHost and checks the Platforms.settings file it writes. Detail builds the request body,
 * InstanceDatabase makes a database the endpoint accepts as a Flow instance, and Settings reads
 * the file back as a JSON array. One test checks that repeated posts for one database keep a
 * single entry whose credentials the latest post replaces; the other checks that each kind of bad
 * detail gets a 500 with a telling error and leaves the file empty.
 */
using System.Net;
using System.Text;
using Flow.Data;
using Flow.Utilities;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Flow.Tests;

public class ConnectionStringsTests
{
    public static object Detail(string dataSource, string userId = "sa", string encrypt = "Optional", bool remote = false, string initialCatalog = "Flow", string password = null)
    {
        // Password defaults to an encrypted placeholder; passing null for encrypt, initialCatalog
        // or dataSource drops that key, so tests can send incomplete details.
        var properties = new Dictionary<string, string> { ["DataSource"] = dataSource, ["InitialCatalog"] = initialCatalog, ["UserID"] = userId, ["Password"] = password ?? "secret".Encrypt() };
        if (encrypt != null) properties["Encrypt"] = encrypt;
        if (initialCatalog == null) properties.Remove("InitialCatalog");
        if (dataSource == null) properties.Remove("DataSource");
        return new { remote, properties };
    }

    private static Task<HttpResponseMessage> Post(BootstrapHost host, object body) =>
        host.Client.PostAsync("bootstrap/ConnectionStrings", new StringContent(body is null ? "" : JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json"));

    private static JArray Settings() => JArray.Parse(System.IO.File.ReadAllText(BootstrapHost.SettingsPath));

    public static FlowDatabase InstanceDatabase(string instanceId)
    {
        var db = new FlowDatabase();
        using var ctx = db.NewContext();
        // Writing the InstanceID system property is what the endpoint takes as proof of a Flow
        // instance; a FlowDatabase without it is refused.
        ctx.SetPropertyValue("InstanceID", "Instance ID", "System.String", PropertyType.Configuration, true, instanceId);
        return db;
    }

    [Fact]
    public async Task Post_RegistersInstanceOnce_AndReplacesItsCredentials()
    {
        using var db = InstanceDatabase("instance-1");
        using var host = new BootstrapHost();

        Assert.Equal(HttpStatusCode.OK, (await Post(host, Detail(db.DataSource))).StatusCode);
        Assert.Equal(HttpStatusCode.OK, (await Post(host, Detail(db.DataSource))).StatusCode);
        // The second identical post must not add an entry.
        var entry = Assert.Single(Settings());
        Assert.Equal(db.DataSource, (string)entry["properties"]["DataSource"]);

        // Another UserID for the same database replaces the stored one in place.
        Assert.Equal(HttpStatusCode.OK, (await Post(host, Detail(db.DataSource, userId: "other"))).StatusCode);
        Assert.Equal("other", (string)Assert.Single(Settings())["properties"]["UserID"]);
    }

    [Fact]
    public async Task Post_RefusesDetailsThatAreNotALocalFlowInstance()
    {
        using var db = InstanceDatabase("instance-1");
        using var notAnInstance = new FlowDatabase();
        using var host = new BootstrapHost();

        // Each case is posted alone, and each must fail with a 500 whose error text contains the
        // fragment, case ignored; the free port case fails because nothing listens there.
        var refused = new (object Body, string Error)[]
        {
            (Detail(db.DataSource, remote: true), "remote platforms"),
            (null, "connectionDetail"),
            (Detail(null), "connection string details are invalid"),
            (Detail(db.DataSource, initialCatalog: null), "connection string details are invalid"),
            (Detail(notAnInstance.DataSource), "is not a Flow instance database"),
            (Detail($"127.0.0.1,{BootstrapHost.FreePort()}"), "error"),
            (Detail(db.DataSource, encrypt: null), "encryption"), // no Encrypt property: Mandatory, which the stand-in cannot serve
        };

        foreach (var (body, error) in refused)
        {
            var response = await Post(host, body);
            Assert.Equal(HttpStatusCode.InternalServerError, response.StatusCode);
            Assert.Contains(error, (string)JObject.Parse(await response.Content.ReadAsStringAsync())["error"], StringComparison.OrdinalIgnoreCase);
        }
        // The file exists but stays empty after every refusal.
        Assert.Empty(System.IO.File.ReadAllText(BootstrapHost.SettingsPath));
    }
}
