using System;
using jalneLio.Common.Domain.BO.DB;

namespace Quarimex.Pos.Domain.BO
{
	/// <summary>
	/// A guest that visited this POS (synchronized in the SyncVisitedGuests mode).
	/// </summary>
	public class GuestToPosLink : BaseEntity
	{
		/// <summary>
		/// One link per guest; AddAllGuests skips guests that are already linked.
		/// </summary>
		public virtual Guid GuestId { get; set; }
	}
}
