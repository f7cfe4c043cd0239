using System.IO;
using System.IO.Compression;
using Brarovo.Troubleshooter.Core.Helper;

namespace Brarovo.Troubleshooter.Core.DataCollectors
{
    /// <summary>
    /// Collects the files of a folder inside the application folder of every user, as "&lt;app&gt;/&lt;user&gt;/&lt;path in the app folder&gt;".
    /// </summary>
    public abstract class AppFolderCollector : ICollector
    {
        private readonly string appName;
        private readonly string folderName;
        private readonly string searchPattern;
        private readonly bool onlyInPeriod;

        /// <param name="folderName">Folder inside the application folder; empty for the application folder itself (its files only).</param>
        /// <param name="onlyInPeriod">Take only files written from the first to the last day of the requested period.</param>
        protected AppFolderCollector(string appName, string folderName, string searchPattern, bool onlyInPeriod)
        {
            this.appName = appName;
            this.folderName = folderName;
            this.searchPattern = searchPattern;
            this.onlyInPeriod = onlyInPeriod;
        }

        public void Collect(UsersHelper usersHelper, CollectorParameters parameters, ZipArchive zip)
        {
            // Keys are user names, values the application folder in that user's profile.
            foreach (var appFolder in usersHelper.GetAppFolders(appName))
            {
                // With an empty folderName this is the application folder itself.
                var folder = Path.Combine(appFolder.Value, folderName);
                if (!Directory.Exists(folder))
                    continue;

                // Subfolders are searched only below a named folder, so the application folder
                // does not pull in Logs and the other folders under it.
                var searchOption = folderName.Length == 0 ? SearchOption.TopDirectoryOnly : SearchOption.AllDirectories;
                foreach (var file in Directory.GetFiles(folder, searchPattern, searchOption))
                {
                    var writeTime = File.GetLastWriteTime(file);
                    // Whole days with both ends included. DateFrom 10 Mar 15:00 to DateTo 12 Mar
                    // 09:00 takes files written from 10 Mar 00:00 up to but not including 13 Mar
                    // 00:00.
                    if (onlyInPeriod && (writeTime < parameters.DateFrom.Date || writeTime >= parameters.DateTo.Date.AddDays(1)))
                        continue;

                    // The application folder prefix and its separator are cut off. For user1, file
                    // ...\braratro\RMS\Logs\a.log becomes RMS/user1/Logs/a.log, with backslashes
                    // turned into the slashes zip entry names use.
                    var entryName = appName + "/" + appFolder.Key + "/" + file.Substring(appFolder.Value.Length + 1).Replace('\\', '/');
                    // Logs are still being written by the running application.
                    using (var source = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete))
                    using (var target = zip.CreateEntry(entryName).Open())
                    {
                        source.CopyTo(target);
                    }
                }
            }
        }
    }
}
