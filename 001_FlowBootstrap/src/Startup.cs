/*
 * Registers controllers, a YARP reverse proxy that starts with no routes or clusters, and one
 * Bootstrap instance. The Bootstrap starts when the host has started and stops when the host
 * begins stopping. Unhandled request errors become a 500 response with a JSON error body. HSTS is
 * added when Program's final argument list contains -useHttps.
 */
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Newtonsoft.Json;
using System;
using System.Linq;
using System.Threading.Tasks;
using Yarp.ReverseProxy.Configuration;
using Flow.Utilities;

namespace Flow
{
    public class Startup
    {
        public Startup(IConfiguration configuration)
        {
            Configuration = configuration;
        }

        public IConfiguration Configuration { get; }

        public void ConfigureServices(IServiceCollection services)
        {
            services.AddControllers();

            // A singleton, so OnStarted and OnStopping resolve the same instance.
            services.AddSingleton<Bootstrap>();

            services.AddReverseProxy()
                .LoadFromMemory(Array.Empty<RouteConfig>(), Array.Empty<ClusterConfig>());
        }

        public void Configure(IApplicationBuilder app, IWebHostEnvironment env, IHostApplicationLifetime applicationLifetime)
        {
            // The application service provider is passed as the callback state and cast back in
            // OnStarted and OnStopping.
            applicationLifetime.ApplicationStarted.Register(OnStarted, app.ApplicationServices);
            applicationLifetime.ApplicationStopping.Register(OnStopping, app.ApplicationServices);

            app.UseExceptionHandler(options => options.Run(async context =>
            {
                context.Response.StatusCode = 500;
                context.Response.ContentType = "application/json";

                var exceptionHandlerFeature = context.Features.Get<Microsoft.AspNetCore.Diagnostics.IExceptionHandlerFeature>();
                // Status and content type are already set, so without the feature the client still
                // gets a 500 with an empty body.
                if (exceptionHandlerFeature != null)
                {
                    var exceptionMessage = ExceptionLooper.LoopMessage(exceptionHandlerFeature.Error);
                    await context.Response.WriteAsync(JsonConvert.SerializeObject(new { error = exceptionMessage })).ConfigureAwait(false);
                }
            }));

            if (Program.Args.Contains("-useHttps", StringComparer.OrdinalIgnoreCase))
                app.UseHsts();

            app.UseRouting();
            app.UseEndpoints(endpoints =>
            {
                // With the empty in-memory configuration the proxy has no routes to match until
                // its configuration is updated; controller routes are mapped alongside it.
                endpoints.MapReverseProxy(proxyPipeline => { });
                endpoints.MapControllers();
            });
        }

        public void OnStarted(object serviceProvider)
        {
            var provider = serviceProvider as IServiceProvider;
            var bootstrap = provider.GetService<Bootstrap>();
            bootstrap.Start();
        }

        public void OnStopping(object serviceProvider)
        {
            var provider = serviceProvider as IServiceProvider;
            var bootstrap = provider.GetService<Bootstrap>();
            bootstrap.Stop();
        }
    }
}
