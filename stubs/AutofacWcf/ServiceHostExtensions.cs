// Stand-in (stubs/): replacement for the Autofac.Integration.Wcf package (Autofac.Wcf, not served here), with the one extension the
// POS server calls: service instances of a host are resolved from an Autofac lifetime scope.
using System.ServiceModel;

namespace Autofac.Integration.Wcf
{
    public static class ServiceHostExtensions
    {
        /// <summary>
        /// Makes the endpoints of the host whose contract is T take their service instance from the lifetime scope (T resolved there).
        /// </summary>
        public static void AddDependencyInjectionBehavior<T>(this ServiceHostBase serviceHost, ILifetimeScope lifetimeScope)
        {
            serviceHost.Description.Behaviors.Add(new AutofacDependencyInjectionServiceBehavior(lifetimeScope, typeof(T)));
        }
    }
}
