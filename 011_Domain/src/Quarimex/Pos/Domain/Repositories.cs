/*
 * Holds the shared static repository instances for the POS entities and the order file store. Only
 * the two settings repositories wrap a plain repository in a caching layer, so
 * ResetCachingRepositories calls Reset on just those two.
 */
using jalneLio.Common.Hibernate.DAL;
using Quarimex.Pos.Domain.BO;
using Quarimex.Pos.Domain.DAL;

namespace Quarimex.Pos.Domain
{
	public static class Repositories
	{
		/// <summary>
		/// PosSettings uses the caching repository with notification, while OrganizationSettings
		/// uses the plain caching one.
		/// </summary>
		public static readonly CachingRepositoryWithNotification<PosSettings> PosSettings =
			new CachingRepositoryWithNotification<PosSettings>(new Repository<PosSettings>());

		public static readonly CachingRepository<OrganizationSettings> OrganizationSettings =
			new CachingRepository<OrganizationSettings>(new Repository<OrganizationSettings>());

		public static readonly Repository<DBVersion> DBVersion = new Repository<DBVersion>();

		public static readonly Repository<BO.ExchangeState.ExchangeState> ExchangeState = new Repository<BO.ExchangeState.ExchangeState>();

		public static readonly TransactionExchangeStateRepository TransactionExchangeState = new TransactionExchangeStateRepository();

		public static readonly TransactionRepository Transaction = new TransactionRepository();

		public static readonly GuestToPosLinkRepository GuestToPosLink = new GuestToPosLinkRepository();

		/// <summary>
		/// The order store is file based and takes no session. StartupHelper initializes it.
		/// </summary>
		public static readonly OrderRepository Order = new OrderRepository();

		public static readonly Repository<BO.Monitoring.MonitoringEvent> MonitoringEvent = new Repository<BO.Monitoring.MonitoringEvent>();

		public static readonly ExternalProgramRepository ExternalProgram = new ExternalProgramRepository();

		public static void ResetCachingRepositories()
		{
			PosSettings.Reset();
			OrganizationSettings.Reset();
		}
	}
}
