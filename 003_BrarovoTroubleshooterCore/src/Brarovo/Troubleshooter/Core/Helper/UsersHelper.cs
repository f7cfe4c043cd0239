using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Brarovo.Troubleshooter.Core.Helper
{
    /// <summary>
    /// Finds the product's application folders (AppData\Roaming\braratro\&lt;app&gt;) in the profiles of all users of the computer.
    /// </summary>
    public sealed class UsersHelper
    {
        /// <summary>
        /// The folder that holds the users' profiles (C:\Users on Windows).
        /// </summary>
        public static string UsersFolder { get; set; } = Path.GetDirectoryName(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile));

        /// <summary>
        /// Used together with InstallerHelper to decide whether a component counts as installed.
        /// </summary>
        public bool AnyUserWithAppFolderExists(string appName)
        {
            return GetAppFolders(appName).Any();
        }

        /// <summary>
        /// The existing folders of the application, by user name.
        /// </summary>
        public Dictionary<string, string> GetAppFolders(string appName)
        {
            // A missing users folder gives an empty result instead of an exception.
            if (!Directory.Exists(UsersFolder))
                return new Dictionary<string, string>();

            // Every profile folder name is taken as a user name. Only profiles that hold the
            // application folder remain.
            return Directory.GetDirectories(UsersFolder)
                .Select(profile => new { User = Path.GetFileName(profile), Folder = Path.Combine(profile, "AppData", "Roaming", "braratro", appName) })
                .Where(x => Directory.Exists(x.Folder))
                .ToDictionary(x => x.User, x => x.Folder);
        }
    }
}
