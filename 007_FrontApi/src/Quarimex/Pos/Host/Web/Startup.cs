/*
 * Sets up the web host. ConfigureServices registers MVC, JSON settings, CORS, logging and a stub
 * authentication scheme, then moves all registrations into an Autofac container. That container's
 * main scope is stored in the static Scope and backs the returned service provider. Configure
 * builds the request pipeline unless the application is already stopping, and releases
 * InitFinished in a finally block so code waiting on it can continue. A failure while building the
 * pipeline is logged and ends the process with exit code 1.
 */
using System;
using System.Buffers;
using System.Threading;
using Autofac;
using Autofac.Builder;
using Autofac.Extensions.DependencyInjection;
using Quarimex.Pos.Host.Web.Auth;
using Quarimex.Pos.Host.Web.Extensions;
using midaRex.Pos.Common.DI;
using jalneLio.Common.AspNetCore.Data;
using jalneLio.Common.AspNetCore.Middleware;
using jalneLio.Common.AspNetCore.Middleware.Filters;
using jalneLio.Common.Exceptions;
using jalneLio.Common.Logging;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Internal;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Formatters;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace Quarimex.Pos.Host.Web
{
    public class Startup
    {
        private static readonly ILog Log = DaldeZaLogManager.GetLogger(typeof(Startup));

        /// <summary>
        /// Starts at zero with a maximum of one, so a waiter blocks until Configure releases it.
        /// </summary>
        public static SemaphoreSlim InitFinished = new SemaphoreSlim(0, 1);

        public Startup(IConfiguration configuration)
        {
            Configuration = configuration;
        }

        public IConfiguration Configuration { get; }

        public static ILifetimeScope Scope { get; protected set; }

        public IServiceProvider ConfigureServices(IServiceCollection services)
        {
            services.AddAutofac();

            services.AddCors(options =>
            {
                // Any origin passes the predicate, while credentials are refused.
                options.AddDefaultPolicy(corsPolicyBuilder => 
                    corsPolicyBuilder
                        .AllowAnyMethod()
                        .AllowAnyHeader()
                        .DisallowCredentials()
                        .SetIsOriginAllowed(hostName => true));
            });

            services.AddWebApi(options =>
            {
                options.OutputFormatters.Add(
                    new JsonOutputFormatter(new JsonSerializerSettings(), ArrayPool<char>.Shared));
                // With these two formatters removed, string results go through a JSON formatter
                // and null results are not turned into an empty 204 response.
                options.OutputFormatters.RemoveType<StringOutputFormatter>();
                options.OutputFormatters.RemoveType<HttpNoContentOutputFormatter>();
                options.Filters.Add(new DecoderFallbackExceptionFilter());
                options.Filters.Add(new AccessTokenAuthorizationFilter());
            }).AddJsonOptions(options =>
            {
                options.SerializerSettings.ContractResolver = new OrderedContractResolver
                {
                    NamingStrategy = new CamelCaseNamingStrategy()
                };
                // Dates use the "\/Date(ms)\/" form, and a reference cycle is left out instead of
                // raising an error.
                options.SerializerSettings.DateFormatHandling = DateFormatHandling.MicrosoftDateFormat;
                options.SerializerSettings.ReferenceLoopHandling = ReferenceLoopHandling.Ignore;
                options.SerializerSettings.Converters.Add(new TimeSpanToStringConverter());
                options.SerializerSettings.Converters.Add(new CustomGuidsDictionaryConverter());
            }).AddControllersAsServices().SetCompatibilityVersion(CompatibilityVersion.Version_2_1);

            services.Configure<Microsoft.AspNetCore.Server.Kestrel.Core.KestrelServerOptions>(options =>
            {
                // Allows synchronous reads and writes on the request and response streams, which
                // Kestrel refuses by default.
                options.AllowSynchronousIO = true;
            });

            services.Configure<ApiBehaviorOptions>(options =>
            {
                // Invalid model state no longer ends the request with an automatic 400, so actions
                // run and must check it themselves.
                options.SuppressModelStateInvalidFilter = true;
            });

            services.AddLogging(builder =>
            {
                // Framework categories are kept quiet: Microsoft logs only at Critical, and System
                // and NToastNotify log from Warning.
                builder.AddFilter("Microsoft", LogLevel.Critical)
                    .AddFilter("System", LogLevel.Warning)
                    .AddFilter("NToastNotify", LogLevel.Warning)
                    .AddConsole();
            });
            
            services
                .AddAuthentication(options =>
                {
                    // Every request is authenticated through the stub scheme by default.
                    options.DefaultScheme = StubAuthHandler.StubAuthScheme;
                })
                .AddScheme<StubAuthSchemeOptions, StubAuthHandler>(StubAuthHandler.StubAuthScheme, options =>
                {
                });
            
            
            var builder = new ContainerBuilder();
            // Populate copies the ASP.NET Core registrations into Autofac before DiHelper adds
            // types from Program.RegisterAssembly, so both sets resolve from one container.
            builder.Populate(services);
            DiHelper.ConfigureContainer(builder, Program.RegisterAssembly);

            Scope = builder
                .Build()
                .BeginMainScope()
                .SetScopeLocatorProvider();

            return new AutofacServiceProvider(Scope);
        }

        public void Configure(IApplicationBuilder app, IHostingEnvironment env, IApplicationLifetime applicationLifetime)
        {
            try
            {
                // If shutdown has already begun, no pipeline is built, but the finally block still
                // releases InitFinished.
                if (applicationLifetime.ApplicationStopping.IsCancellationRequested)
                {
                    return;
                }

                ConfigureAspNet(app, env);
            }
            catch (Exception exception)
            {
                LogExceptionHelper.LogException(
                    Log,
                    "Fatal error. Exception while starting midaRexPOS service with asp.net core.",
                    exception);
                Log.Debug("Trying to stop services...");
                Environment.Exit(1);
            }
            finally
            {
                InitFinished.Release();
            }
        }

        private static void ConfigureAspNet(IApplicationBuilder app, IHostingEnvironment env)
        {
            if (env.IsDevelopment())
            {
                app.UseDeveloperExceptionPage();
            }
            else
            {
                app.UseExceptionHandler("/Error");
            }

            // Paths are cleaned before routing reads them.
            app.UseMiddleware<FixDoubleSlashesMiddleware>();

            app.UseForwardedHeaders(new ForwardedHeadersOptions
            {
                ForwardedHeaders = Microsoft.AspNetCore.HttpOverrides.ForwardedHeaders.XForwardedFor |
                                   Microsoft.AspNetCore.HttpOverrides.ForwardedHeaders.XForwardedProto
            });

            // This handler is added after the /Error handler, so it turns exceptions from later
            // steps into JSON first.
            app.UseCustomExceptionHandler();
            app.UseCustom404Handler(request => Log.Warn($"Endpoint not found : {request.Method} {request.Path}"));
            
            app.Use(async (context, next) =>
            {
                // Buffering lets the request body be read more than once by the steps below and by
                // the controllers.
                context.Request.EnableBuffering();
                await next();
            });
            app.UseMiddleware<CorrelationIdMiddleware>();
            
            // Runs before authentication and MVC, so controllers bind the unwrapped body.
            app.UseMiddleware<UnWrappingMiddleware>();
            
            app.UseAuthentication();

            app.UseMvc();
        }
    }
}
