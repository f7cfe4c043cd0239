// Stand-in (stubs/): replacement for the service behavior of the Autofac.Integration.Wcf package (Autofac.Wcf, not served here):
// the endpoints of the given contract get an instance provider that resolves the contract from the lifetime scope.
using System;
using System.Collections.ObjectModel;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;

namespace Autofac.Integration.Wcf
{
    public class AutofacDependencyInjectionServiceBehavior : IServiceBehavior, IInstanceProvider
    {
        private readonly ILifetimeScope lifetimeScope;
        private readonly Type contractType;

        public AutofacDependencyInjectionServiceBehavior(ILifetimeScope lifetimeScope, Type contractType)
        {
            this.lifetimeScope = lifetimeScope;
            this.contractType = contractType;
        }

        public void Validate(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase)
        {
        }

        public void AddBindingParameters(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase,
            Collection<ServiceEndpoint> endpoints, BindingParameterCollection bindingParameters)
        {
        }

        public void ApplyDispatchBehavior(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase)
        {
            foreach (var endpoint in serviceDescription.Endpoints)
            {
                if (endpoint.Contract.ContractType != contractType)
                {
                    continue;
                }
                foreach (var channelDispatcher in serviceHostBase.ChannelDispatchers)
                {
                    foreach (var endpointDispatcher in ((ChannelDispatcher)channelDispatcher).Endpoints)
                    {
                        if (endpointDispatcher.ContractName == endpoint.Contract.Name && endpointDispatcher.ContractNamespace == endpoint.Contract.Namespace)
                        {
                            endpointDispatcher.DispatchRuntime.InstanceProvider = this;
                        }
                    }
                }
            }
        }

        public object GetInstance(InstanceContext instanceContext)
        {
            return GetInstance(instanceContext, null);
        }

        public object GetInstance(InstanceContext instanceContext, Message message)
        {
            // Resolves straight from the given scope, where Autofac's WCF integration opens a
            // child lifetime scope per instance context.
            return lifetimeScope.Resolve(contractType);
        }

        /// <summary>
        /// Empty here, while Autofac's integration disposes that per-instance scope on release.
        /// </summary>
        public void ReleaseInstance(InstanceContext instanceContext, object instance)
        {
        }
    }
}
