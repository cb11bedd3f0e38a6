/*
 * Checks the bootstrap host's reverse proxy. Routes are registered per instance and kind by
 * posting a destination URL, and requests under instances/{id}/ are forwarded to the matching
 * loopback server. Each server echoes its name, the forwarded path and query, and the
 * X-Forwarded-PathBase header, so a reply shows where a request went and how it was rewritten.
 */
using System.Net;
using System.Text;
using Xunit;

namespace Flow.Tests;

public class ProxyTests
{
    private static LoopbackServer Platform(string name) =>
        new(request => (200, Encoding.UTF8.GetBytes($"{name} {request.Url.PathAndQuery} {request.Headers["X-Forwarded-PathBase"]}")));

    /// <summary>
    /// The body is the destination URL in quotes, a JSON string rather than an object.
    /// </summary>
    private static Task<HttpResponseMessage> Route(BootstrapHost host, Guid instanceId, string kind, LoopbackServer destination) =>
        host.Client.PostAsync($"bootstrap/Proxy/{instanceId}/{kind}", new StringContent($"\"{destination.Url}\"", Encoding.UTF8, "application/json"));

    [Fact]
    public async Task Proxy_ForwardsPlatformAndServerRequests_AndReplacesRoutes()
    {
        Guid first = Guid.NewGuid(), second = Guid.NewGuid();
        using var a = Platform("a");
        using var b = Platform("b");
        using var c = Platform("c");
        using var host = new BootstrapHost();

        Assert.Equal(HttpStatusCode.OK, (await Route(host, first, "platform", a)).StatusCode);
        Assert.Equal(HttpStatusCode.OK, (await Route(host, first, "server", b)).StatusCode);
        Assert.Equal(HttpStatusCode.OK, (await Route(host, second, "platform", c)).StatusCode);

        // The platform route strips its prefix and sends no path base, hence the trailing space.
        Assert.Equal("a /api/values?x=1 ", await host.Client.GetStringAsync($"instances/{first}/Platform/api/values?x=1"));
        // The server route strips its prefix too, but passes it on as X-Forwarded-PathBase.
        Assert.Equal($"b /report /flow-software/flow/instances/{first}/server", await host.Client.GetStringAsync($"instances/{first}/server/report"));

        // posting again for the same instance replaces its route; the other instance's route is untouched
        Assert.Equal(HttpStatusCode.OK, (await Route(host, first, "platform", b)).StatusCode);
        Assert.Equal("b /api ", await host.Client.GetStringAsync($"instances/{first}/Platform/api"));
        Assert.Equal("c /api ", await host.Client.GetStringAsync($"instances/{second}/Platform/api"));
        // An instance with no route gets 404.
        Assert.Equal(HttpStatusCode.NotFound, (await host.Client.GetAsync($"instances/{Guid.NewGuid()}/Platform/api")).StatusCode);
    }
}
