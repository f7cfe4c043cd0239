/*
 * WCF hosting mode of the base service. It reuses the lifetime scope built in Main instead of
 * building one, and starts every WCF host resolved from that scope.
 */
using System.Reflection;
using System.Threading;
using Autofac;
using jalneLio.Common.WcfCommon;

namespace Quarimex.Pos.Host
{
    public sealed class WcfQuarimexService : BaseQuarimexService
    {
        private readonly ILifetimeScope scope;

        protected override bool UseWcf => true;
        /// <summary>
        /// Set from the constructor argument, which Main derives from configuration.
        /// </summary>
        protected override bool UseWcfBeforeRestart { get; }

        public WcfQuarimexService(ILifetimeScope scope, bool useWcfBeforeRestart)
        {
            this.scope = scope;
            UseWcfBeforeRestart = useWcfBeforeRestart;
        }

        protected override System.Version GetAssemblyVersion()
        {
            return typeof(WcfQuarimexService).Assembly.GetName().Version;
        }

        protected override ILifetimeScope CallBeforeInit(CancellationTokenSource cancellationTokenSource)
        {
            return scope;
        }

        protected override void CallAfterInit(CancellationTokenSource cancellationTokenSource)
        {
            Log.Debug("Start WCF services...");

            // WcfServiceHoster is resolved from the scope passed in, so it has to be registered by
            // the assembly modules that Main loads.
            scope.Resolve<WcfServiceHoster>().StartAll();
        }
    }
}
