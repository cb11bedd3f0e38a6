using Xunit;

namespace Flow.Tests;

public class SettingsTests
{
    [Fact]
    public void BootstrapSettings_SupplyWhatTheCommandLineDoesNotGive()
    {
        int settingsPort = BootstrapHost.FreePort(), commandLinePort = BootstrapHost.FreePort();
        System.IO.File.WriteAllText(BootstrapProcess.SettingsFile, $"{{\"port\": {settingsPort}, \"debug\": true}}");
        try
        {
            using (var bootstrap = new BootstrapProcess())
            {
                bootstrap.WaitForOutput($"Flow Bootstrap started on port: {settingsPort}");
                Assert.Contains("[Debug]", bootstrap.Output);
            }

            using (var bootstrap = new BootstrapProcess("-port", commandLinePort.ToString()))
            {
                bootstrap.WaitForOutput($"Flow Bootstrap started on port: {commandLinePort}");
                Assert.Equal(System.Net.HttpStatusCode.OK, new HttpClient().GetAsync($"http://localhost:{commandLinePort}/flow-software/flow/bootstrap/Status").Result.StatusCode);
            }
        }
        finally
        {
            System.IO.File.Delete(BootstrapProcess.SettingsFile);
        }
    }

    [Fact]
    public void CommandLine_WithoutDebug_HidesDebugLines_AndRefusesABadPort()
    {
        using (var bootstrap = new BootstrapProcess("-port", BootstrapHost.FreePort().ToString()))
        {
            bootstrap.WaitForOutput("Flow Bootstrap started on port");
            Thread.Sleep(1000);
            Assert.DoesNotContain("[Debug]", bootstrap.Output);
        }

        using (var bootstrap = new BootstrapProcess("-port", "x"))
            bootstrap.WaitForOutput("Incorrect usage of port argument. Usage: -port <port number>");
    }
}
