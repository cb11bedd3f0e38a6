/*
 * Asks a fresh bootstrap host for its status and checks that the version has four numeric parts
 * and that no instances are running.
 */
using Newtonsoft.Json.Linq;
using Xunit;

namespace Flow.Tests;

public class StatusTests
{
    [Fact]
    public async Task Status_ReportsVersionAndNoRunningInstances()
    {
        using var host = new BootstrapHost();

        var response = await host.Client.GetAsync("bootstrap/Status");
        response.EnsureSuccessStatusCode();
        var status = JObject.Parse(await response.Content.ReadAsStringAsync());

        Assert.Matches(@"^\d+\.\d+\.\d+\.\d+$", (string)status["version"]);
        Assert.Empty(status["runningInstanceIDs"]);
    }
}
