/*
 * Combinable reset flags: each value is a distinct bit, so
 * ResetImportedRevision|ResetExportedTransactions is 5.
 */
using System;

namespace Quarimex.Server.Contracts.Data.Synchronize.ServerCommands.Parameters
{
    [Flags]
    public enum ResetExchangeStateType
    {
        None = 0,
        ResetImportedRevision = 1,
        ResetExportedRevision = 2,
        ResetExportedTransactions = 4
    }
}
