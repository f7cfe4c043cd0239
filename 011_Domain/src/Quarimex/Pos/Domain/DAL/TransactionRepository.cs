using System.Linq;
using jalneLio.Common.Hibernate.DAL;
using NHibernate;
using Quarimex.Pos.Domain.BO;

namespace Quarimex.Pos.Domain.DAL
{
	public class TransactionRepository : Repository<Transaction>
	{
		/// <summary>
		/// Writes back to the order store the orders of not-sent transactions that were deleted from it.
		/// </summary>
		public void RecreateDeletedOrdersForNotSentTransactions(ISession session)
		{
			foreach (var transaction in session.Query<Transaction>().Where(t => !t.IsSent).ToList())
			{
				// Only missing files are rewritten; an existing order file is left as it is, even
				// if its content differs.
				if (!Repositories.Order.Exists(transaction.OrderId))
				{
					Log.Warn($"Recreating deleted order {transaction.OrderId} of not sent transaction {transaction.Id}");
					Repositories.Order.Save(transaction.OrderId, transaction.OrderData);
				}
			}
		}
	}
}
