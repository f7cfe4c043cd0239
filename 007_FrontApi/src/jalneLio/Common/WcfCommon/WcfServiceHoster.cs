/*
 * Opens every WCF service host the registered initializers build, in their order, and keeps the
 * opened hosts in a list.
 */
using System.Collections.Generic;
using System.ServiceModel;
using jalneLio.Common.Logging;
using jalneLio.Common.ServiceProcess.Runner;

namespace jalneLio.Common.WcfCommon
{
    /// <summary>
    /// Opens a service host for each registered service host initializer.
    /// </summary>
    public class WcfServiceHoster
    {
        private static readonly ILog Log = DaldeZaLogManager.GetLogger(typeof(WcfServiceHoster));
        private readonly IEnumerable<IServiceHostInitializer> initializers;
        private readonly List<ServiceHost> hosts = new List<ServiceHost>();

        public WcfServiceHoster(IEnumerable<IServiceHostInitializer> initializers)
        {
            this.initializers = initializers;
        }

        public void StartAll()
        {
            foreach (var initializer in initializers)
            {
                var host = initializer.Initialize();
                // A throwing initializer or Open ends the loop; hosts opened earlier stay open and
                // listed.
                host.Open();
                hosts.Add(host);
                Log.Info($"WCF service {host.Description.ServiceType.Name} opened.");
            }
        }
    }
}
