/*
 * Stages of a fuel acceptance, named as a data class.
 */
using Brarovo.Framework.Data;

namespace Brarovo.Data
{
	[DataClass("FuelAcceptanceStatus")]
	public enum FuelAcceptanceStatus
	{
		NEW,
		FUELLING,
		COMPLETED
	}
}
