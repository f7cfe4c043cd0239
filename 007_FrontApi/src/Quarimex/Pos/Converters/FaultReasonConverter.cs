/*
 * Converts the service's FaultReason into the contract's QuarimexFaultReason by calling
 * EnumUtils.Convert.
 */
using jalneLio.Common;
using jalneLio.Service.Contracts.Front.Exceptions;
using Quarimex.Pos.Contracts.Exceptions;

namespace Quarimex.Pos.Converters
{
    public static class FaultReasonConverter
    {
        public static QuarimexFaultReason ToDto(FaultReason reason) => EnumUtils.Convert<FaultReason, QuarimexFaultReason>(reason);
    }
}
