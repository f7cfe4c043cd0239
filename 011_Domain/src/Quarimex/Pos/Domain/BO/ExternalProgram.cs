using jalneLio.Common.Domain.BO.DB;

namespace Quarimex.Pos.Domain.BO
{
	/// <summary>
	/// An external program the front saved on this POS: its JSON as sent, with the revision of the save.
	/// </summary>
	public class ExternalProgram : BaseEntity, IChangeableRevision
	{
		public virtual string Data { get; set; }
		/// <summary>
		/// Revision of the save; the repository reads the highest value across all programs.
		/// </summary>
		public virtual long Revision { get; set; }
	}
}
