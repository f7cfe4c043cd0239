/*
 * Gives the POS settings, with a Try variant beside the plain getter.
 */
using Quarimex.Pos.Domain.BO;

namespace Quarimex.Pos.Domain
{
	public interface IPosSettingsProvider
	{
		PosSettings GetPosSettings();

		PosSettings TryGetPosSettings();
	}
}
