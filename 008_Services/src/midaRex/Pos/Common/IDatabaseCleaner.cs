/*
 * A contract for clearing the database through a DbInitializer.
 */
using jalneLio.Common.Domain.DAL;

namespace midaRex.Pos.Common
{
	public interface IDatabaseCleaner
	{
		void CleanDb(DbInitializer dbInitializer);
	}
}
