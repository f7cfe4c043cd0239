using jalneLio.Common.Domain.BO.DB;

namespace Quarimex.Pos.Domain.BO
{
	/// <summary>
	/// The database's identity: its Id is the POS id.
	/// </summary>
	public class DBVersion : BaseEntity, ILogicallyDeletable
	{
		/// <summary>
		/// Virtual, like all mapped members, so NHibernate can proxy the entity.
		/// </summary>
		public virtual bool IsDeleted { get; set; }
	}
}
