/*
 * Reasons for a fault monitoring event; only Unknown is defined.
 */
namespace Quarimex.Pos.Domain.BO.Monitoring
{
	public enum QuarimexFaultReason
	{
		Unknown = 0
	}
}
