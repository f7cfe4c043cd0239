/*
 * ASP.NET Core hosting mode of the base service. CallBeforeInit starts a Kestrel web host on a
 * background task and blocks until Startup signals that initialization has finished. It then hands
 * Startup's lifetime scope to the base service. The cancellation token source it receives stops
 * the host, and any host failure ends the process.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.AspNetCore;
using Autofac;
using Microsoft.AspNetCore.Hosting;

namespace Quarimex.Pos.Host.Web
{
    public class AspNetQuarimexService : BaseQuarimexService
    {
        private readonly string[] args;

        private static readonly TimeSpan InitTimeout = TimeSpan.FromMinutes(10);
        private Task builderTask;

        protected override bool UseWcf => false;
        protected override bool UseWcfBeforeRestart { get; }

        public AspNetQuarimexService(string[] args, bool useWcfBeforeRestart)
        {
            this.args = args;
            UseWcfBeforeRestart = useWcfBeforeRestart;
        }

        protected override System.Version GetAssemblyVersion()
        {
            return typeof(AspNetQuarimexService).Assembly.GetName().Version;
        }

        protected override ILifetimeScope CallBeforeInit(CancellationTokenSource cancellationTokenSource)
        {
            Log.Debug("Start Asp.Net core services...");

            // The host listens on port 7001 on all interfaces and runs until the token is
            // cancelled.
            builderTask = Task.Run(async () =>
            {
                try
                {
                    await WebHost.CreateDefaultBuilder(args)
                        .UseKestrel()
                        .UseUrls("http://*:7001")
                        .UseStartup<Startup>()
                        .CaptureStartupErrors(false)
                        .UseSetting(WebHostDefaults.DetailedErrorsKey, "true")
                        .Build()
                        .RunAsync(cancellationTokenSource.Token);
                }
                catch (OperationCanceledException)
                {
                    // A cancellation requested through the token source exits with code 0. A
                    // cancellation exception without that request exits with code 1, as does any
                    // other exception.
                    if (!cancellationTokenSource.IsCancellationRequested)
                    {
                        Environment.Exit(1);
                    }
                    else
                    {
                        Environment.Exit(0);
                    }
                }
                catch (Exception e)
                {
                    Log.Error("Unhandled Asp.Net core service exception", e);

                    Environment.Exit(1);
                }
            }, cancellationTokenSource.Token);

            // Startup has up to 10 minutes to set InitFinished. Past that, the host is cancelled
            // and the process exits with code 1.
            if (!Startup.InitFinished.Wait(InitTimeout))
            {
                Log.Error($"InitFinished {InitTimeout} timeout expired");
                cancellationTokenSource.Cancel();
                Environment.Exit(1);

                return null;
            }

            // Startup.Scope is read only after InitFinished has been set.
            return Startup.Scope;
        }

        protected override void CallAfterInit(CancellationTokenSource cancellationTokenSource)
        {
        }
    }
}
