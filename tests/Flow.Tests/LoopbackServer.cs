using System.Net;

namespace Flow.Tests;

// A loopback HTTP server for the hosts these machines lack (another Flow server, a platform behind the proxy):
// answers each request with what the test's handler returns for it.
public sealed class LoopbackServer : IDisposable
{
    private readonly HttpListener _listener = new();

    public int Port { get; }
    public string Url => $"http://127.0.0.1:{Port}/";

    public LoopbackServer(Func<HttpListenerRequest, (int Status, byte[] Body)> handler)
    {
        Port = BootstrapHost.FreePort();
        _listener.Prefixes.Add(Url);
        _listener.Start();
        Task.Run(async () =>
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                // Close in Dispose makes GetContextAsync throw, and that ends the loop without an
                // error.
                try { context = await _listener.GetContextAsync(); }
                catch (Exception) { return; }
                // Requests are answered one at a time, on a pool thread rather than the test's
                // thread.
                var (status, body) = handler(context.Request);
                context.Response.StatusCode = status;
                await context.Response.OutputStream.WriteAsync(body);
                context.Response.Close();
            }
        });
    }

    public void Dispose() => _listener.Close();
}
