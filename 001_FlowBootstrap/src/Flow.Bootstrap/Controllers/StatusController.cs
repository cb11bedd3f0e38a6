/*
 * Reports the bootstrap's state over GET. One action returns the assembly version and the running
 * instance IDs; the other returns the certificate store location, the store name, the current
 * certificate thumbprint and a local-only flag, all read from Program's statics.
 */
using Flow.Logging;
using Microsoft.AspNetCore.Mvc;
using System.Reflection;

namespace Flow.Controllers
{
    [Route("flow-software/flow/bootstrap/[controller]")]
    public class StatusController : Controller
    {
        private Bootstrap bootstrap;

        public StatusController(Bootstrap bootstrap)
        {
            Logger.LogDebug($"Create {nameof(StatusController)} instance");

            this.bootstrap = bootstrap;
        }

        [HttpGet]
        public IActionResult GetStatus()
        {
            // ToString(4) writes all four version parts, such as 1.2.0.0.
            return Ok(new { Version = Assembly.GetExecutingAssembly().GetName().Version.ToString(4), bootstrap.RunningInstanceIDs });
        }

        [HttpGet("CertHash")]
        public IActionResult GetCurrentCertificateHash()
        {
            // CertificateHash is null when no certificate is loaded, and LocalOnly is the inverse
            // of ValidOnlyCerts.
            return Ok(new { Location = Program.CertStoreLocation.ToString(), StoreName = Program.CertStoreName.ToString(), CertificateHash = Program._currentCertificate?.Thumbprint, LocalOnly = !Program.ValidOnlyCerts });
        }
    }
}
