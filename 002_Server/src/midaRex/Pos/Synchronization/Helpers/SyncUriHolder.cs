using System;

namespace midaRex.Pos.Synchronization.Helpers
{
    /// <summary>
    /// Base address of the Main server, from the POS settings (MainServerHost, and BizPortToSync when it is set).
    /// </summary>
    public class SyncUriHolder
    {
        public static SyncUriHolder Instance { get; } = new SyncUriHolder();

        public Uri BaseUri { get; private set; }

        public void UpdateBaseUri(string mainServerHost, int bizPortToSync)
        {
            if (string.IsNullOrWhiteSpace(mainServerHost))
            {
                // An empty host clears the address, so SyncClient calls then throw
                // InvalidOperationException.
                BaseUri = null;
                return;
            }
            // A bare host name becomes an http URI, while a full URI keeps its scheme. A port of
            // zero or less leaves the existing port.
            var builder = Uri.TryCreate(mainServerHost, UriKind.Absolute, out var uri) ? new UriBuilder(uri) : new UriBuilder("http", mainServerHost);
            if (bizPortToSync > 0)
            {
                builder.Port = bizPortToSync;
            }
            BaseUri = builder.Uri;
        }
    }
}
