/*
 * Builds a WCF ServiceHost for a contract whose implementation comes from an Autofac lifetime
 * scope. Initialize first creates the host around one TContractImpl instance resolved from that
 * scope. It then attaches Autofac's dependency-injection behavior for TContract from the same
 * scope and returns the host without opening it.
 */
using System;
using System.ServiceModel;
using Autofac;
using Autofac.Integration.Wcf;
using jalneLio.Common.ServiceProcess.Runner;
using Microsoft.Extensions.DependencyInjection;
using IServiceProvider = System.IServiceProvider;

namespace Quarimex.Pos.Host.ServiceHostInitializer
{
    internal class ServiceHostInitializer<TContractImpl, TContract> : IServiceHostInitializer
    {
        private readonly ILifetimeScope lifetimeScope;

        public ServiceHostInitializer(ILifetimeScope lifetimeScope)
        {
            this.lifetimeScope = lifetimeScope;
        }

        public ServiceHost Initialize()
        {
            var host = CreateServiceHost();
            host.AddDependencyInjectionBehavior<TContract>(lifetimeScope);
            return host;
        }

        private ServiceHost CreateServiceHost()
        {
            return new ServiceHost(lifetimeScope.Resolve<TContractImpl>());
        }
    }
}
