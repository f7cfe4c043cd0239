/*
 * Kinds of server command; UploadLogs, UpdateVersion, UploadDatabase and ResetExchangeState have
 * parameter classes with matching names.
 */
namespace Quarimex.Server.Contracts.Data.Synchronize.ServerCommands
{
    public enum ServerCommandType
    {
        DisableSynchronization,
        RecreateDb,
        ChangePosId,
        UploadLogs,
        UpdateVersion,
        UploadDatabase,
        ResetExchangeState,
        RecreateDeletedOrders,
        SetSettingsFromUse,
        Announcement
    }
}
