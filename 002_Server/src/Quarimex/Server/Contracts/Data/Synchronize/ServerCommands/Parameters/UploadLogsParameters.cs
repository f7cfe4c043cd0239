/*
 * Parameters of a logs upload command: a date range, a MaxSizeMb size cap, the upload and download
 * paths, and extra HTTP headers.
 */
using System;
using System.Collections.Generic;

namespace Quarimex.Server.Contracts.Data.Synchronize.ServerCommands.Parameters
{
    public class UploadLogsParameters
    {
        public DateTime DateStart { get; set; }
        public DateTime DateEnd { get; set; }
        public long MaxSizeMb { get; set; }
        public string UploadPath { get; set; }
        public string DownloadPath { get; set; }
        public Dictionary<string, string> HttpHeaders { get; set; }
    }
}
