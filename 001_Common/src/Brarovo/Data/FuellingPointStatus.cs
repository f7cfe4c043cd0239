/*
 * States of a fuelling point, named as a data class.
 */
using Brarovo.Framework.Data;

namespace Brarovo.Data
{
	[DataClass("FuellingPointStatus")]
	public enum FuellingPointStatus
	{
		CLOSED,
		ERROR,
		READY,
		STARTED,
		CALLING,
		AUTHORIZED,
		FUELLING,
		SUSPENDED
	}
}
