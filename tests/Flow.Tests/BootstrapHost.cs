/*
 * Runs the Bootstrap's web host inside the test process and gives an HttpClient aimed at its API
 * base path. Each instance deletes the machine-wide settings file on start, unless asked to keep
 * it, and again on dispose, so no test sees another's platforms. The host listens on a loopback
 * port chosen by FreePort.
 */
using System.Net;
using System.Net.Sockets;
using Microsoft.Extensions.Hosting;

namespace Flow.Tests;

// Starts the Bootstrap's own web host (Program.BuildWebHost + Startup) on a free loopback port.
public sealed class BootstrapHost : IDisposable
{
    public IHost Host { get; }
    public HttpClient Client { get; }
    public int Port { get; }

    public static readonly string Folder = "/var/lib/Northwind Labs/Flow/Bootstrap";
    public static readonly string SettingsPath = Path.Combine(Folder, "Platforms.settings");

    static BootstrapHost()
    {
        // as Program.Main does
        Logging.Logger.Transports.Add(new Logging.Transports.ConsoleTransport());
    }

    public BootstrapHost(params string[] extraArgs) : this(false, extraArgs)
    {
    }

    public BootstrapHost(bool keepSettings, params string[] extraArgs)
    {
        Directory.CreateDirectory(Folder);
        if (!keepSettings)
            System.IO.File.Delete(SettingsPath);
        Port = FreePort();
        // Program.Args is a static field, so it is set before BuildWebHost reads it and is shared
        // by every host in the process; "-port" comes first and any extra arguments follow.
        Program.Args = new[] { "-port", Port.ToString() }.Concat(extraArgs).ToArray();
        Host = Program.BuildWebHost(Program.Args);
        Host.Start();
        Client = new HttpClient { BaseAddress = new Uri($"http://localhost:{Port}/flow-software/flow/") };
    }

    public static int FreePort()
    {
        // Port 0 makes the OS pick a free port; the listener stops at once, so the port is free
        // but not held when the host binds it.
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return port;
    }

    public void Dispose()
    {
        Client.Dispose();
        Host.StopAsync().Wait();
        Host.Dispose();
        System.IO.File.Delete(SettingsPath);
    }
}
