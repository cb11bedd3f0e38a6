/*
 * Runs the bootstrap host against instance databases and follows how it manages platform
 * processes. DeployedInstance seeds a database with a package, a platform type pointing at it and
 * an active localhost platform. Each test writes Platforms.settings with connection details,
 * starts the host, and then watches its console lines and Status endpoint while rows change
 * underneath it. WaitFor and Running are the polling helpers, and the HTTPS tests use WaitFor too.
 */
using Flow.Data;
using Microsoft.EntityFrameworkCore;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Flow.Tests;

public class PlatformTests
{
    public const string StartedLine = "Flow Platform stand-in started";

    /// <summary>
    /// The condition is checked every 200 ms. Once the given seconds have passed, the assertion
    /// fails the test with "timed out".
    /// </summary>
    public static void WaitFor(Func<bool> condition, int seconds = 60)
    {
        var until = DateTime.UtcNow.AddSeconds(seconds);
        while (!condition())
        {
            Assert.True(DateTime.UtcNow < until, "timed out");
            Thread.Sleep(200);
        }
    }

    /// <summary>
    /// Blocks on the Status call and returns its runningInstanceIDs array.
    /// </summary>
    public static string[] Running(BootstrapHost host) =>
        JObject.Parse(host.Client.GetStringAsync("bootstrap/Status").Result)["runningInstanceIDs"].ToObject<string[]>();

    // An instance database holding an active platform for this machine, its type and its package
    public static (FlowDatabase Database, Platform Platform) DeployedInstance(string instanceId, byte[] packageBinary)
    {
        var db = ConnectionStringsTests.InstanceDatabase(instanceId);
        // Each Add saves in its own context, so the generated PackageID and PlatformTypeID are set
        // before the next row needs them.
        var package = db.Add(new Package { Name = "Platform", Version = "1", PackageBinary = packageBinary });
        var platformType = db.Add(new PlatformType { Name = "Platform", PackageID = package.PackageID });
        var platform = db.Add(new Platform { PlatformTypeID = platformType.PlatformTypeID, Host = "localhost", Active = true });
        return (db, platform);
    }

    [Fact]
    public void Monitor_StartsThePlatform_ReplacesItOnANewPackage_AndStopsItWhenUndeployed()
    {
        var (db, platform) = DeployedInstance("instance-6", Packages.Platform());
        using var _ = db;
        using var console = new ConsoleCapture();
        Directory.CreateDirectory(BootstrapHost.Folder);
        // The first detail points at a free port where nothing listens, and the real database
        // comes second. The host has to log the failure and still reach the second database.
        System.IO.File.WriteAllText(BootstrapHost.SettingsPath, JsonConvert.SerializeObject(new[] { ConnectionStringsTests.Detail($"127.0.0.1,{BootstrapHost.FreePort()}"), ConnectionStringsTests.Detail(db.DataSource) }));
        using var host = new BootstrapHost(keepSettings: true);

        WaitFor(() => Running(host).Contains("instance-6"));
        WaitFor(() => console.Lines(StartedLine).Length == 1);
        string line = console.Lines(StartedLine)[0];
        Assert.Contains("args=[-BootstrapUtilitiesPath", line);
        // The started line shows the host passing proxy port 4055 and its own port to the
        // platform.
        Assert.Contains($"-proxyport 4055 -port {host.Port}", line);
        Assert.Contains($"DataSource={db.DataSource} InitialCatalog=Flow", line);
        Assert.Contains("Unable to read instance connection detail1", console.Text); // the unreachable database, logged
        Assert.True(System.IO.File.Exists(Path.Combine(BootstrapHost.Folder, "instance-6", "Platform.settings")));

        // the platform type points at another package (the zip form): the process is replaced
        var zipped = db.Add(new Package { Name = "Platform", Version = "2", PackageBinary = Packages.Zip(Packages.Platform()) });
        using (var ctx = db.NewContext())
            ctx.Database.ExecuteSql($"UPDATE [PlatformType] SET [PackageID] = {zipped.PackageID}");
        // The raw update goes straight to the database. The monitor notices the new package and
        // starts a second process, while instance-6 is still the only one running.
        WaitFor(() => console.Lines(StartedLine).Length == 2);
        Assert.Equal(new[] { "instance-6" }, Running(host));

        // the platform is set inactive: it stops and the registration leaves Platforms.settings
        using (var ctx = db.NewContext())
            ctx.Database.ExecuteSql($"UPDATE [Platform] SET [Active] = 0 WHERE [PlatformID] = {platform.PlatformID}");
        // After the platform is set inactive, the instance leaves the running list and its data
        // source leaves the settings file.
        WaitFor(() => Running(host).Length == 0);
        WaitFor(() => !System.IO.File.ReadAllText(BootstrapHost.SettingsPath).Contains(db.DataSource));
    }

    [Fact]
    public void Stop_StopsEveryPlatform_AndCleansTheFolderButPlatformsSettings()
    {
        var (db, _) = DeployedInstance("instance-8", Packages.Platform());
        using var __ = db;
        using var console = new ConsoleCapture();
        Directory.CreateDirectory(BootstrapHost.Folder);
        System.IO.File.WriteAllText(BootstrapHost.SettingsPath, JsonConvert.SerializeObject(new[] { ConnectionStringsTests.Detail(db.DataSource) }));
        using var host = new BootstrapHost(keepSettings: true);
        WaitFor(() => console.Lines(StartedLine).Length == 1);
        // Platform processes are found through /proc cmdline, so this test needs Linux.
        var platformProcesses = System.Diagnostics.Process.GetProcessesByName("dotnet")
            .Where(p => System.IO.File.ReadAllText($"/proc/{p.Id}/cmdline").Contains("instance-8")).ToArray();
        Assert.Single(platformProcesses);

        // After the host has stopped, the child process has exited and Platforms.settings is the
        // only entry left in the folder.
        host.Host.StopAsync().Wait();

        Assert.True(platformProcesses[0].HasExited);
        Assert.Equal(new[] { "Platforms.settings" }, Directory.EnumerateFileSystemEntries(BootstrapHost.Folder).Select(Path.GetFileName));
    }
}
