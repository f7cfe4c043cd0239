/*
 * Parameters of a reset command: the exchange-state flags to reset.
 */
namespace Quarimex.Server.Contracts.Data.Synchronize.ServerCommands.Parameters
{
    public class ResetExchangeStateParameters
    {
        public ResetExchangeStateType ResetType { get; set; }
    }
}
