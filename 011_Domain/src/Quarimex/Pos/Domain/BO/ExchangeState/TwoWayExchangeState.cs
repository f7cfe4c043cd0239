namespace Quarimex.Pos.Domain.BO.ExchangeState
{
	/// <summary>
	/// Exchange state of an entity kind also exported to Main.
	/// </summary>
	public class TwoWayExchangeState : ExchangeState
	{
		/// <summary>
		/// Like ImportedRevision, this starts at -1 until the first export sets it.
		/// </summary>
		public virtual long ExportedRevision { get; set; } = -1;
	}
}
