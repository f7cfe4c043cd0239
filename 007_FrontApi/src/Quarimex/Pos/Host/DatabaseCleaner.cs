/*
 * Resets the local POS database: it backs up to the app data folder, then backs up and deletes the
 * order store and recreates the working database. It then clears caching repositories, reruns
 * configuration without cancellation, resets session singletons and reinitializes orders.
 */
using System.Threading;
using jalneLio.Common;
using jalneLio.Common.Domain.DAL;
using jalneLio.Common.Hibernate;
using jalneLio.Common.PC.Config;
using Quarimex.Pos.Domain;
using static Quarimex.Pos.Domain.Repositories;
using midaRex.Pos.Common;

namespace Quarimex.Pos.Host
{
	public class DatabaseCleaner : IDatabaseCleaner
	{
		public void CleanDb(DbInitializer dbInitializer)
		{
			dbInitializer.BackupDatabase(CommonConstants.GetAppDataLocation("midaRex"));

			Order.BackupAndDeleteDataBase();
			dbInitializer.RecreateWorkingDb();
			Repositories.ResetCachingRepositories();

			ConfigurationHelper.Configure(CancellationToken.None).Wait(CancellationToken.None);

			SessionExtensions.ResetSingletons();

			Order.Initialize(null);
		}
	}
}
