/*
 * Runs the bootstrap host's remote-platform monitor against a fake Flow server. Each test writes a
 * settings file of remote entries, each with a Name and the server's Uri, before starting the
 * host. The monitor looks each name up on /remotePlatforms, fetches the package by platform ID,
 * and runs the platform under the returned instance ID. The monitor works in the background, so
 * the tests use WaitFor on the running instances and the captured console output.
 */
using System.Text;
using Newtonsoft.Json;
using Xunit;
using static Flow.Tests.PlatformTests;

namespace Flow.Tests;

public class RemotePlatformTests
{
    // The other Flow server's two routes: the platform description by name, and the package of a platform
    private static LoopbackServer RemoteFlowServer(params (string Name, string InstanceId, int PlatformId, byte[] Package)[] platforms) =>
        new(request =>
        {
            // A name query returns a JSON array, empty when nothing matches; packageId is ten
            // times the platform ID, e.g. 70 for platform 7.
            if (request.Url.AbsolutePath.TrimEnd('/') == "/remotePlatforms")
            {
                var found = platforms.Where(p => p.Name == request.QueryString["name"]).Select(p => new { name = p.Name, instanceId = p.InstanceId, platformId = p.PlatformId, packageId = p.PlatformId * 10 });
                return (200, Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(found)));
            }
            var platform = platforms.FirstOrDefault(p => request.Url.AbsolutePath == $"/remotePlatforms/{p.PlatformId}/package");
            // FirstOrDefault on a tuple yields a default tuple whose Package is null, so an
            // unknown path gets 404 with an empty body.
            return platform.Package is null ? (404, Array.Empty<byte>()) : (200, platform.Package);
        });

    /// <summary>
    /// Overwrites the whole settings file, so calling it with no names removes every entry.
    /// </summary>
    private static void Register(LoopbackServer server, params string[] names) =>
        System.IO.File.WriteAllText(BootstrapHost.SettingsPath, JsonConvert.SerializeObject(names.Select(name => new { remote = true, properties = new Dictionary<string, string> { ["Name"] = name, ["Uri"] = server.Url } })));

    [Fact]
    public void Monitor_StartsARemotePlatform_AndStopsItWhenItsEntryIsRemoved()
    {
        using var server = RemoteFlowServer(("site-a", "remote-1", 7, Packages.Platform()));
        using var console = new ConsoleCapture();
        Directory.CreateDirectory(BootstrapHost.Folder);
        Register(server, "site-a");
        // The host starts only after the settings file is written.
        using var host = new BootstrapHost(keepSettings: true);

        WaitFor(() => Running(host).Contains("remote-1"));
        WaitFor(() => console.Lines(StartedLine).Length == 1);
        // The started platform's command line carries the remote flag and platform ID 7 from the
        // server's answer.
        Assert.Contains("-remote -platformId 7 -proxyport 4055", console.Lines(StartedLine)[0]);

        // Removing the entry is enough for the monitor to stop the platform.
        Register(server);
        WaitFor(() => Running(host).Length == 0);
    }

    [Fact]
    public void Monitor_SkipsUnknownNames_AndRefusesPackagesThatLeaveTheFolder()
    {
        var escaping = Packages.Zip(Packages.FlowPackage(("../x", new byte[] { 1 })));
        var unwritable = Packages.FlowPackage(("bin/a.dll", new byte[] { 1 })); // a file in a folder the package lacks
        using var server = RemoteFlowServer(("site-b", "remote-2", 8, escaping), ("site-c", "remote-3", 9, unwritable));
        using var console = new ConsoleCapture();
        Directory.CreateDirectory(BootstrapHost.Folder);
        Register(server, "unknown", "site-b", "site-c");
        using var host = new BootstrapHost(keepSettings: true);

        // Each failure must be reported with its own message.
        WaitFor(() => console.Text.Contains("points outside"));
        WaitFor(() => console.Text.Contains("Could not find a part of the path")); // the real cause, not a zip error
        Assert.Contains("Could not find a remote platform deployed for 'unknown'", console.Text);
        // No file from the ../x entry reaches the folder.
        Assert.False(System.IO.File.Exists(Path.Combine(BootstrapHost.Folder, "x")));
        // None of the three entries leads to a running platform.
        Assert.Empty(Running(host));
        Assert.Empty(console.Lines(StartedLine));
    }
}
