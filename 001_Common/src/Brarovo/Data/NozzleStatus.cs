/*
 * Whether a nozzle hangs or is taken off, as a data class.
 */
using Brarovo.Framework.Data;

namespace Brarovo.Data
{
	[DataClass("NozzleStatus")]
	public enum NozzleStatus {
		HANGED,
		TAKEN_OFF
	}
}
