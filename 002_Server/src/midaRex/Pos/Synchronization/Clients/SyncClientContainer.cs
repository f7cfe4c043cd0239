using System;

namespace midaRex.Pos.Synchronization.Clients
{
    /// <summary>
    /// Holds the client to Main; a new one is made when the POS settings change.
    /// </summary>
    public class SyncClientContainer : ISyncClientContainer
    {
        private readonly TimeSpan timeout;
        /// <summary>
        /// Volatile so other threads see a replaced client without locking.
        /// </summary>
        private volatile SyncClient client;

        public SyncClientContainer(TimeSpan timeout)
        {
            this.timeout = timeout;
            client = new SyncClient(timeout);
        }

        public SyncClient Client => client;

        public void OnPosSettingsUpdated()
        {
            // The new client is published before the old one is disposed, so later readers never
            // get a disposed client.
            var old = client;
            client = new SyncClient(timeout);
            old.Dispose();
        }
    }
}
