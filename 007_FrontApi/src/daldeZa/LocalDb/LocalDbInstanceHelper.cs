/*
 * Restarts a LocalDB instance by running the SqlLocalDB tool twice, stop then start, waiting for
 * each run to end.
 */
using System;
using System.Diagnostics;

namespace daldeZa.LocalDb
{
    /// <summary>
    /// Drives SQL Server LocalDB instances through the SqlLocalDB tool.
    /// </summary>
    public static class LocalDbInstanceHelper
    {
        public static void RestartInstance(string instanceName, bool killProcesses)
        {
            // -k is added only when killProcesses is set; the quotes keep a name with spaces as
            // one argument.
            RunSqlLocalDb("stop \"" + instanceName + "\"" + (killProcesses ? " -k" : string.Empty));
            RunSqlLocalDb("start \"" + instanceName + "\"");
        }

        private static void RunSqlLocalDb(string arguments)
        {
            var startInfo = new ProcessStartInfo("SqlLocalDB.exe", arguments) { UseShellExecute = false, CreateNoWindow = true, RedirectStandardError = true };
            using (var process = Process.Start(startInfo))
            {
                // Standard error is read to its end before WaitForExit so a full pipe cannot stall
                // the tool; a nonzero exit code throws with that text, and a failed stop means
                // start never runs.
                var error = process.StandardError.ReadToEnd();
                process.WaitForExit();
                if (process.ExitCode != 0)
                {
                    throw new InvalidOperationException($"SqlLocalDB {arguments} failed with code {process.ExitCode}: {error}");
                }
            }
        }
    }
}
