/*
 * Ways a fuel gaging is taken, named as a data class.
 */
using Brarovo.Framework.Data;

namespace Brarovo.Data {
	[DataClass("FuelGagingType")]
	public enum FuelGagingType
	{
		MANUAL,
		AUTO_BY_SHEDULING,
		AUTO_FUEL_ACCEPTANCE,
		AUTO_SESSION_CLOSE,
		HARDWARE
	}
}
