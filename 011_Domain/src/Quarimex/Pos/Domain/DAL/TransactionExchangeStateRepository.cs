using jalneLio.Common.Hibernate.DAL;
using NHibernate;
using Quarimex.Pos.Domain.BO;

namespace Quarimex.Pos.Domain.DAL
{
	public class TransactionExchangeStateRepository : Repository<TransactionExchangeState>
	{
		/// <summary>
		/// Marks every transaction as not exported, so that all are sent again.
		/// </summary>
		public void ResetAll(ISession session)
		{
			// HQL bulk update: it runs in the database and does not refresh entities already
			// loaded in the session.
			session.CreateQuery("update TransactionExchangeState set IsExported = false").ExecuteUpdate();
		}
	}
}
