/*
 * Resolves CommonServiceLocator requests from an Autofac lifetime scope, using a named
 * registration when a key is given.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autofac;
using CommonServiceLocator;

namespace midaRex.Pos.Common.DI
{
	public class AutofacServiceLocator : ServiceLocatorImplBase
	{
		private readonly ILifetimeScope scope;

		public AutofacServiceLocator(ILifetimeScope scope)
		{
			this.scope = scope;
		}

		protected override object DoGetInstance(Type serviceType, string key)
		{
			return key == null ? scope.Resolve(serviceType) : scope.ResolveNamed(key, serviceType);
		}

		protected override IEnumerable<object> DoGetAllInstances(Type serviceType)
		{
			var enumerableType = typeof(IEnumerable<>).MakeGenericType(serviceType);
			// All registrations are resolved as one IEnumerable of the service type and copied to
			// a list.
			return ((IEnumerable<object>)scope.Resolve(enumerableType)).ToList();
		}
	}
}
