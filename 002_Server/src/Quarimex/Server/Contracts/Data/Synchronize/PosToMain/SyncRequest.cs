/*
 * POS-to-main sync request: the sending POS, session and login, the revision it has imported, and
 * the transactions it sends.
 */
using System;
using System.Collections.Generic;

namespace Quarimex.Server.Contracts.Data.Synchronize.PosToMain
{
    public class SyncRequest
    {
        public Guid PosId { get; set; }
        public Guid SessionId { get; set; }
        public string Login { get; set; }
        public long ImportedRevision { get; set; }
        public List<SentTransaction> Transactions { get; set; }
    }
}
