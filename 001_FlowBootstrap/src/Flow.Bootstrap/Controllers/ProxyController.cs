/*
 * Adds reverse-proxy routes at runtime so that requests under
 * /flow-software/flow/instances/{instanceId}/Platform or /{instanceId}/server are forwarded to a
 * URI the caller posts. Each action reads the current YARP in-memory configuration, drops any
 * route and cluster with the same id, appends a new pair and pushes the whole set back with
 * Update. A static lock serialises these read-modify-write cycles, so two concurrent posts cannot
 * start from the same snapshot and lose each other's entry. The server variant differs only in its
 * lower-case segment and an extra X-Forwarded-PathBase header.
 */
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using System;
using System.Collections.Generic;
using System.Linq;
using Yarp.ReverseProxy.Configuration;
using Yarp.ReverseProxy.Forwarder;
using Yarp.ReverseProxy.Transforms;

namespace Flow.Controllers
{
    [Route("flow-software/flow/bootstrap/[controller]")]
    public class ProxyController : Controller
    {
        /// <summary>
        /// The lock is static because controllers are created per request, and a per-instance lock
        /// would not guard the shared provider.
        /// </summary>
        private static object _lock = new();
        private readonly Bootstrap _bootstrap;
        private readonly InMemoryConfigProvider _inMemoryConfigProvider;

        public ProxyController(Bootstrap bootstrap, InMemoryConfigProvider inMemoryConfigProvider)
        {
            _bootstrap = bootstrap;
            _inMemoryConfigProvider = inMemoryConfigProvider;
        }

        [HttpPost("{instanceId:guid}/platform")]
        public void PostPlatform(Guid instanceId, [FromBody] string uri)
        {
            lock (_lock)
            {
                Console.WriteLine(uri);

                var config = _inMemoryConfigProvider.GetConfig();
                // The id serves as route id, cluster id, destination key and path segment. For
                // example, {instanceId}/Platform matches
                // /flow-software/flow/instances/{instanceId}/Platform/{*any}.
                string id = $"{instanceId}/Platform";

                // Removing the old id before adding means a repeated post replaces the earlier
                // target and does not leave a second entry with the same id.
                var routeConfigs = config.Routes.Where(e => e.RouteId != id).ToList();
                var clusterConfigs = config.Clusters.Where(e => e.ClusterId != id).ToList();

                // Stripping the prefix sends the backend only the part matched by {*any}. For
                // example, /flow-software/flow/instances/{instanceId}/Platform/api/x arrives as
                // /api/x.
                routeConfigs.Add(new RouteConfig
                {
                    ClusterId = id,
                    RouteId = id,
                    MaxRequestBodySize = -1,
                    Match = new RouteMatch
                    {
                        Path = "/flow-software/flow/instances/" + id + "/{*any}"
                    }
                }.WithTransformPathRemovePrefix("/flow-software/flow/instances/" + id)
                );

                // An infinite ActivityTimeout stops the forwarder from cutting off long-running or
                // idle requests to this cluster.
                clusterConfigs.Add(new ClusterConfig
                {
                    ClusterId = id,
                    HttpRequest = ForwarderRequestConfig.Empty with
                    {
                        ActivityTimeout = Timeout.InfiniteTimeSpan,
                    },
                    Destinations = new Dictionary<string, DestinationConfig>
                    {
                        { id, new DestinationConfig { Address = uri } }
                    }
                });

                // Update replaces the whole configuration, which is why every untouched route and
                // cluster is carried over from the snapshot.
                _inMemoryConfigProvider.Update(routeConfigs, clusterConfigs);
            }
        }

        [HttpPost("{instanceId:guid}/server")]
        public void PostServer(Guid instanceId, [FromBody] string uri)
        {
            lock (_lock)
            {
                Console.WriteLine(uri);

                var config = _inMemoryConfigProvider.GetConfig();
                string id = $"{instanceId}/server";

                var routeConfigs = config.Routes.Where(e => e.RouteId != id).ToList();
                var clusterConfigs = config.Clusters.Where(e => e.ClusterId != id).ToList();

                // This route also appends X-Forwarded-PathBase with the stripped prefix, so the
                // backend can learn the external base path it is served under.
                routeConfigs.Add(new RouteConfig
                {
                    ClusterId = id,
                    RouteId = id,
                    MaxRequestBodySize = -1,
                    Match = new RouteMatch
                    {
                        Path = "/flow-software/flow/instances/" + id + "/{*any}"
                    }
                }.WithTransformPathRemovePrefix("/flow-software/flow/instances/" + id)
                 .WithTransformRequestHeader("X-Forwarded-PathBase", "/flow-software/flow/instances/" + id, append: true)
                );

                clusterConfigs.Add(new ClusterConfig
                {
                    ClusterId = id,
                    HttpRequest = ForwarderRequestConfig.Empty with
                    {
                        ActivityTimeout = Timeout.InfiniteTimeSpan,
                    },
                    Destinations = new Dictionary<string, DestinationConfig>
                    {
                        { id, new DestinationConfig { Address = uri } }
                    }
                });

                _inMemoryConfigProvider.Update(routeConfigs, clusterConfigs);
            }
        }
    }
}
