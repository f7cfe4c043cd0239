/*
 * Holds the current client to Main and swaps it when the POS settings change.
 */
namespace midaRex.Pos.Synchronization.Clients
{
    public interface ISyncClientContainer
    {
        SyncClient Client { get; }

        void OnPosSettingsUpdated();
    }
}
