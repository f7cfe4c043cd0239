/*
 * Kinds of stored monitoring events; only a fault kind is defined.
 */
namespace Quarimex.Pos.Domain.BO.Monitoring
{
	public enum EventType
	{
		QuarimexFault = 0
	}
}
