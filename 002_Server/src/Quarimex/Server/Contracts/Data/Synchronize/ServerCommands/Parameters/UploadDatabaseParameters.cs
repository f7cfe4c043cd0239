/*
 * Parameters of a database upload command: whether to include orders, the upload and download
 * paths, and extra HTTP headers.
 */
using System.Collections.Generic;

namespace Quarimex.Server.Contracts.Data.Synchronize.ServerCommands.Parameters
{
    public class UploadDatabaseParameters
    {
        public bool UploadOrders { get; set; }
        public string UploadPath { get; set; }
        public string DownloadPath { get; set; }
        public Dictionary<string, string> HttpHeaders { get; set; }
    }
}
