using System;
using jalneLio.Common.Domain.BO.DB;

namespace Quarimex.Pos.Domain.BO
{
	/// <summary>
	/// A transaction made on this POS for an order, kept until it is sent to Main.
	/// </summary>
	public class Transaction : BaseEntity, IChangeableRevision
	{
		public virtual Guid OrderId { get; set; }
		public virtual Guid? GuestId { get; set; }
		/// <summary>
		/// Copy of the order JSON, used to rewrite a deleted order file until the transaction is
		/// sent.
		/// </summary>
		public virtual string OrderData { get; set; }
		public virtual bool IsSent { get; set; }
		public virtual long Revision { get; set; }
	}
}
