/*
 * Builds Autofac containers, opens the main lifetime scope tagged "main" and points
 * ServiceLocator.Current at a given scope. SetScopeLocatorProvider has to run before any code
 * resolves through ServiceLocator.Current.
 */
using System;
using Autofac;
using CommonServiceLocator;

namespace midaRex.Pos.Common.DI
{
	public static class DiHelper
	{
		public const string MainScopeTag = "main";

		public static IContainer BuildContainer(Action<ContainerBuilder> register)
		{
			var builder = new ContainerBuilder();
			ConfigureContainer(builder, register);
			return builder.Build();
		}

		public static void ConfigureContainer(ContainerBuilder builder, Action<ContainerBuilder> register)
		{
			register(builder);
		}

		public static ILifetimeScope BeginMainScope(this IContainer container)
		{
			return container.BeginLifetimeScope(MainScopeTag);
		}

		/// <summary>
		/// Makes the scope the one that ServiceLocator.Current resolves from.
		/// </summary>
		public static ILifetimeScope SetScopeLocatorProvider(this ILifetimeScope scope)
		{
			var locator = new AutofacServiceLocator(scope);
			// The locator is created once, so every ServiceLocator.Current call gets the same
			// scope until another scope is set.
			ServiceLocator.SetLocatorProvider(() => locator);
			return scope;
		}
	}
}
