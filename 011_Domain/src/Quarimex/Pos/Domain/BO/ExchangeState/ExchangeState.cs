using jalneLio.Common.Domain.BO.DB;

namespace Quarimex.Pos.Domain.BO.ExchangeState
{
	/// <summary>
	/// Revision of an entity kind imported from Main.
	/// </summary>
	public class ExchangeState : BaseEntity
	{
		public virtual string EntityName { get; set; }
		/// <summary>
		/// Starts at -1 before any import, so revision 0 is still above it.
		/// </summary>
		public virtual long ImportedRevision { get; set; } = -1;
		public virtual string LastErrorMessage { get; set; }
	}
}
