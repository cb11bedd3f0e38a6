/*
 * Accepts a posted connection detail, refuses null or remote details, and passes the rest to the
 * shared Bootstrap to set its connection string. Any failure inside Bootstrap is logged together
 * with the full exception text and then rethrown unchanged.
 */
using Flow.Logging;
using Flow.Models;
using Microsoft.AspNetCore.Mvc;
using System;

namespace Flow.Controllers
{
    /// <summary>
    /// [controller] takes the class name without its Controller suffix, so the route ends in
    /// /bootstrap/ConnectionStrings.
    /// </summary>
    [Route("flow-software/flow/bootstrap/[controller]")]
    public class ConnectionStringsController : Controller
    {
        private readonly Bootstrap _bootstrap;

        /// <summary>
        /// Bootstrap comes from dependency injection; the constructor only logs and keeps the
        /// reference.
        /// </summary>
        public ConnectionStringsController(Bootstrap bootstrap)
        {
            Logger.LogDebug($"Create {nameof(ConnectionStringsController)} instance");

            _bootstrap = bootstrap;
        }

        /// <summary>
        /// The action returns void, so a completed call gives an empty success response, and every
        /// rejection shows up as a thrown exception rather than a status-code result.
        /// </summary>
        [HttpPost]
        public void Post([FromBody] ConnectionDetail connectionDetail)
        {
            Logger.LogDebug("ConnectionStringsController.Post: Called");
            Logger.LogDebug("ConnectionStringsController.Post: Check the connection details");

            if (connectionDetail is not null)
            {
                // Remote details are refused before Bootstrap is reached, so a remote request
                // never changes the connection string.
                if (connectionDetail.Remote)
                {
                    string message = $"{nameof(ConnectionStringsController)}.{nameof(Post)}: {nameof(connectionDetail)} cannot be used to deploy remote platforms";
                    
                    Logger.LogWarning(message);
                    
                    throw new ArgumentException(message, nameof(connectionDetail));
                }

                try
                {
                    Logger.LogDebug("ConnectionStringsController.Post: Call Bootstrap.SetConnectionString");

                    _bootstrap.SetConnectionString(connectionDetail);

                    Logger.LogDebug("ConnectionStringsController.Post: Call to Bootstrap.SetConnectionString successfully");
                }
                catch (Exception ex)
                {
                    string message = $"{nameof(ConnectionStringsController)}.{nameof(Post)}: failed to connect using {nameof(connectionDetail)}\n\n{ex}";

                    Logger.LogWarning(message);

                    // A bare throw keeps the original exception and its stack trace for the
                    // caller.
                    throw;
                }
            }
            else
            {
                Logger.LogWarning("ConnectionStringsController.Post: connectionDetail cannot be null");

                throw new ArgumentNullException(nameof(connectionDetail));
            }
        }
    }
}
