/*
 * Whether prepayment is required, named as a data class.
 */
using Brarovo.Framework.Data;

namespace Brarovo.Data
{
	[DataClass("PrepayRequired")]
	public enum PrepayRequired {
		ALWAYS,
		
		NEVER,
		
		TENATIVE
	}
}
