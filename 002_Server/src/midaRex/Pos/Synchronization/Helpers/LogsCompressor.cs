/*
 * Names the folders where logs are looked for.
 */
using System.Collections.Generic;
using System.IO;
using jalneLio.Common;

namespace midaRex.Pos.Synchronization.Helpers
{
    public static class LogsCompressor
    {
        public static IEnumerable<string> GetLogDirectories()
        {
            // A single folder: "Logs" under the application data location for "midaRex".
            return new[] { Path.Combine(CommonConstants.GetAppDataLocation("midaRex"), "Logs") };
        }
    }
}
