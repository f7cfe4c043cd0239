/*
 * Builds one WCF service host, which the caller then opens.
 */
using System.ServiceModel;

namespace jalneLio.Common.ServiceProcess.Runner
{
    public interface IServiceHostInitializer
    {
        ServiceHost Initialize();
    }
}
