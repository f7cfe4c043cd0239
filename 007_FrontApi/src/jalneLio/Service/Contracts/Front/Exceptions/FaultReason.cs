/*
 * Fault reason codes; Unknown, zero, is the only value and the default.
 */
namespace jalneLio.Service.Contracts.Front.Exceptions
{
    public enum FaultReason
    {
        Unknown = 0
    }
}
