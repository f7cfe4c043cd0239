using System;
using jalneLio.Common.Domain.BO.DB;

namespace Quarimex.Pos.Domain.BO
{
	/// <summary>
	/// Whether a transaction was exported to Main.
	/// </summary>
	public class TransactionExchangeState : BaseEntity
	{
		public virtual Guid TransactionId { get; set; }
		/// <summary>
		/// Cleared for every row by ResetAll, so that each transaction is exported again.
		/// </summary>
		public virtual bool IsExported { get; set; }
	}
}
