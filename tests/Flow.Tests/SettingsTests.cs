/*
 * Starts the real bootstrap process to check how its settings file and command line combine. With
 * only the settings file, the port, debug output and encryption key come from it. A -port argument
 * wins over the file's port. Without debug no [Debug] lines appear, and a non-numeric port is
 * refused with a usage message.
 */
using System.Security.Cryptography;
using System.Text;
using Xunit;

namespace Flow.Tests;

public class SettingsTests
{
    [Fact]
    public void BootstrapSettings_SupplyWhatTheCommandLineDoesNotGive()
    {
        int settingsPort = BootstrapHost.FreePort(), commandLinePort = BootstrapHost.FreePort();
        // Written before the process starts, so the first run takes its port, debug flag and key
        // from it.
        System.IO.File.WriteAllText(BootstrapProcess.SettingsFile, $"{{\"port\": {settingsPort}, \"debug\": true, \"encryptionKey\": \"0123456789abcdef\"}}");
        try
        {
            using (var db = ConnectionStringsTests.InstanceDatabase("instance-1"))
            using (var bootstrap = new BootstrapProcess())
            {
                bootstrap.WaitForOutput($"Flow Bootstrap started on port: {settingsPort}");
                Assert.Contains("[Debug]", bootstrap.Output);

                // a password encrypted with the key of the settings, not the built-in one
                using var aes = Aes.Create();
                aes.Key = Encoding.UTF8.GetBytes("0123456789abcdef");
                // AES in ECB mode with PKCS7 padding, base64-encoded, under the settings key; an
                // OK reply shows the bootstrap accepted it.
                string password = Convert.ToBase64String(aes.EncryptEcb(Encoding.UTF8.GetBytes("secret"), PaddingMode.PKCS7));
                string detail = Newtonsoft.Json.JsonConvert.SerializeObject(ConnectionStringsTests.Detail(db.DataSource, password: password));
                var response = new HttpClient().PostAsync($"http://localhost:{settingsPort}/flow-software/flow/bootstrap/ConnectionStrings", new StringContent(detail, Encoding.UTF8, "application/json")).Result;
                Assert.Equal(System.Net.HttpStatusCode.OK, response.StatusCode);
            }

            // The settings file is still present here, so its port must lose to the one given as
            // -port.
            using (var bootstrap = new BootstrapProcess("-port", commandLinePort.ToString()))
            {
                bootstrap.WaitForOutput($"Flow Bootstrap started on port: {commandLinePort}");
                Assert.Equal(System.Net.HttpStatusCode.OK, new HttpClient().GetAsync($"http://localhost:{commandLinePort}/flow-software/flow/bootstrap/Status").Result.StatusCode);
            }
        }
        finally
        {
            // Both files are deleted even after a failure, so other tests start without these
            // settings.
            System.IO.File.Delete(BootstrapProcess.SettingsFile);
            System.IO.File.Delete(BootstrapHost.SettingsPath);
        }
    }

    [Fact]
    public void CommandLine_WithoutDebug_HidesDebugLines_AndRefusesABadPort()
    {
        using (var bootstrap = new BootstrapProcess("-port", BootstrapHost.FreePort().ToString()))
        {
            bootstrap.WaitForOutput("Flow Bootstrap started on port");
            // Waits a second after the start line, so any debug lines written later would have
            // appeared.
            Thread.Sleep(1000);
            Assert.DoesNotContain("[Debug]", bootstrap.Output);
        }

        // A port that is not a number is refused with the usage text.
        using (var bootstrap = new BootstrapProcess("-port", "x"))
            bootstrap.WaitForOutput("Incorrect usage of port argument. Usage: -port <port number>");
    }
}
