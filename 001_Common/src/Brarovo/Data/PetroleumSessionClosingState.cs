/*
 * Closing stages of a petroleum session, named as a data class.
 */
using Brarovo.Framework.Data;

namespace Brarovo.Data
{
	[DataClass("PetroleumSessionClosingState")]
	public enum PetroleumSessionClosingState
	{
		BEFORE_CLOSING,
		CLOSING,
		NORMAL
	}
}
