/*
 * Runs the bootstrap process with HTTPS enabled and checks which certificate it serves.
 * StoredCertificate puts a fresh self-signed certificate into the current user's stores for the
 * length of one test. HttpsClient accepts whatever certificate the server presents and records its
 * thumbprint. Each test starts the process on a free port, waits for its start line, and then
 * probes the Status endpoints over TLS.
 */
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Flow.Tests;

public class HttpsTests
{
    // A self-signed server certificate in CurrentUser/My, trusted through CurrentUser/Root, for the length of a test
    private sealed class StoredCertificate : IDisposable
    {
        public X509Certificate2 Certificate { get; }

        public StoredCertificate(string subject)
        {
            // The RSA key is needed only to sign the certificate. Reloading the PFX export gives a
            // certificate with its own private key, and PersistKeySet keeps that key available
            // once the store holds the certificate.
            using var rsa = RSA.Create(2048);
            var request = new CertificateRequest(subject, rsa, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
            // This is the extended key usage for TLS server authentication, and it is not marked
            // critical.
            request.CertificateExtensions.Add(new X509EnhancedKeyUsageExtension(new OidCollection { new Oid("1.3.6.1.5.5.7.3.1") }, false));
            // The validity runs from one day back to one day ahead, so the certificate is already
            // valid when the test starts.
            using var created = request.CreateSelfSigned(DateTimeOffset.Now.AddDays(-1), DateTimeOffset.Now.AddDays(1));
            Certificate = X509CertificateLoader.LoadPkcs12(created.Export(X509ContentType.Pfx), null, X509KeyStorageFlags.PersistKeySet | X509KeyStorageFlags.Exportable);
            Use(StoreName.My, store => store.Add(Certificate));
            // Root receives a public-only copy built from RawData. That makes the chain trusted
            // without a second private-key entry.
            Use(StoreName.Root, store => store.Add(X509CertificateLoader.LoadCertificate(Certificate.RawData)));
        }

        private static void Use(StoreName name, Action<X509Store> action)
        {
            using var store = new X509Store(name, StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadWrite);
            action(store);
        }

        public void Dispose()
        {
            Use(StoreName.My, store => store.Remove(Certificate));
            Use(StoreName.Root, store => store.Remove(Certificate));
        }
    }

    private static (HttpClient Client, Func<string> Thumbprint) HttpsClient(int port)
    {
        string thumbprint = null;
        // The callback accepts every certificate and stores its thumbprint in the captured
        // variable. The returned Func reads that variable, so it gives null until a handshake has
        // happened.
        var handler = new HttpClientHandler { ServerCertificateCustomValidationCallback = (_, certificate, _, _) => { thumbprint = certificate.Thumbprint; return true; } };
        return (new HttpClient(handler) { BaseAddress = new Uri($"https://localhost:{port}/flow-software/flow/bootstrap/") }, () => thumbprint);
    }

    [Fact]
    public async Task Https_ServesWithTheStoredCertificate_FoundByHashOrBySubject()
    {
        using var stored = new StoredCertificate($"CN=flow-bootstrap-{Guid.NewGuid():N}");
        string[] store = { "-useHttps", "-certificateStoreLocation", "CurrentUser", "-certificateStoreName", "My" };

        // There are two passes: the first finds the certificate by thumbprint, the second by the
        // CN from GetNameInfo SimpleName. Each pass starts its own process on a new port.
        foreach (string[] find in new[] { new[] { "-certificateHash", stored.Certificate.Thumbprint }, new[] { "-certificateSubject", stored.Certificate.GetNameInfo(X509NameType.SimpleName, false) } })
        {
            int port = BootstrapHost.FreePort();
            using var bootstrap = new BootstrapProcess(store.Concat(find).Concat(new[] { "-port", port.ToString() }).ToArray());
            bootstrap.WaitForOutput("Flow Bootstrap started");
            var (client, thumbprint) = HttpsClient(port);

            // Faulted requests and non-success statuses both count as not ready yet, so the test
            // keeps polling until Status answers with success.
            PlatformTests.WaitFor(() => client.GetAsync("Status").ContinueWith(t => t.IsCompletedSuccessfully && t.Result.IsSuccessStatusCode).Result);
            Assert.Equal(stored.Certificate.Thumbprint, thumbprint());

            var certHash = JObject.Parse(await client.GetStringAsync("Status/CertHash"));
            Assert.Equal("CurrentUser", (string)certHash["location"]);
            Assert.Equal("My", (string)certHash["storeName"]);
            Assert.Equal(stored.Certificate.Thumbprint, (string)certHash["certificateHash"]);
            // CertHash reports the store location and name, the thumbprint actually served, and
            // localOnly false.
            Assert.False((bool)certHash["localOnly"]);
        }
    }

    [Fact]
    public async Task Https_WithoutACertificate_FailsTheHandshake_AndLogsHowToConfigureOne()
    {
        int port = BootstrapHost.FreePort();
        using var bootstrap = new BootstrapProcess("-useHttps", "-certificateStoreLocation", "CurrentUser", "-port", port.ToString());
        bootstrap.WaitForOutput("Flow Bootstrap started");
        var (client, _) = HttpsClient(port);

        // The process still starts without a certificate. The failed TLS handshake surfaces as
        // HttpRequestException, and the configuration hint then shows up in the output.
        await Assert.ThrowsAsync<HttpRequestException>(() => client.GetAsync("Status"));
        bootstrap.WaitForOutput("CertificateSubject=<Subject> OR CertificateHash=<Certificate hash or thumbprint>");
    }
}
