/*
 * Contract fault reasons. Only Unknown, with value zero, is defined here.
 */
namespace Quarimex.Pos.Contracts.Exceptions
{
    public enum QuarimexFaultReason
    {
        Unknown = 0
    }
}
