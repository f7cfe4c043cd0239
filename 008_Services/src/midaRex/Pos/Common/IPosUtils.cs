/*
 * A contract for restarting the POS service.
 */
namespace midaRex.Pos.Common
{
	public interface IPosUtils
	{
		void PosServiceRestart();
	}
}
