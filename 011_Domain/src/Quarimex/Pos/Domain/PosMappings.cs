/*
 * Registers the listed entity types with NHibernate through a ConventionModelMapper and adds the
 * compiled mapping to the given configuration.
 */
using System;
using jalneLio.Common.Domain.BO.DB;
using NHibernate.Cfg;
using NHibernate.Mapping.ByCode;
using Quarimex.Pos.Domain.BO;
using Quarimex.Pos.Domain.BO.ExchangeState;

namespace Quarimex.Pos.Domain
{
	/// <summary>
	/// NHibernate mappings of the POS entities, by convention: a table per class, Id assigned by the code.
	/// </summary>
	public static class PosMappings
	{
		/// <summary>
		/// Only these types are compiled, even though IsEntity accepts any concrete BaseEntity
		/// subclass.
		/// </summary>
		private static readonly Type[] Entities =
		{
			typeof(PosSettings), typeof(OrganizationSettings), typeof(DBVersion), typeof(BO.ExchangeState.ExchangeState),
			typeof(TwoWayExchangeState), typeof(Transaction), typeof(TransactionExchangeState), typeof(GuestToPosLink),
			typeof(BO.Monitoring.MonitoringEvent), typeof(ExternalProgram)
		};

		public static void AddTo(Configuration cfg)
		{
			var mapper = new ConventionModelMapper();
			mapper.IsEntity((t, declared) => typeof(BaseEntity).IsAssignableFrom(t) && !t.IsAbstract);
			// Only direct subclasses of BaseEntity are roots, so TwoWayExchangeState is mapped
			// inside the ExchangeState hierarchy.
			mapper.IsRootEntity((t, declared) => t.BaseType == typeof(BaseEntity));
			// Every hierarchy is mapped to a single table, so ExchangeState and
			// TwoWayExchangeState share one table.
			mapper.IsTablePerClassHierarchy((t, declared) => true);
			mapper.BeforeMapClass += (inspector, type, map) => map.Id(id => id.Generator(Generators.Assigned));
			mapper.BeforeMapProperty += (inspector, member, map) =>
			{
				if (member.LocalMember.GetPropertyOrFieldType() == typeof(string))
				{
					// Every string property gets length 100000.
					map.Length(100000);
				}
			};
			cfg.AddMapping(mapper.CompileMappingFor(Entities));
		}
	}
}
