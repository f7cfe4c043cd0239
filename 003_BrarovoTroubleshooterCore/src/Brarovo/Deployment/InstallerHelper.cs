/*
 * Each flag joins fixed path parts under the product folder and tests whether that path exists.
 * Server components are detected by a folder, the others by an executable.
 */
using System;
using System.IO;

namespace Brarovo.Deployment
{
    /// <summary>
    /// Tells which of the product's components are installed on this computer (in Program Files\braratro).
    /// </summary>
    public static class InstallerHelper
    {
        private static readonly string ProductsFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles), "braratro");

        public static bool IsFrontInstalled => IsInstalled("Front.Net", "braratroFront.Net.exe");

        public static bool IsOfficeInstalled => IsInstalled("RMS", "Office", "BackOffice.exe");

        public static bool IsServerInstalled => IsInstalled("RMS", "Server");

        public static bool IsChainOfficeInstalled => IsInstalled("Chain", "Office", "BackOffice.exe");

        public static bool IsChainServerInstalled => IsInstalled("Chain", "Server");

        private static bool IsInstalled(params string[] path)
        {
            // For example, IsChainOfficeInstalled tests braratro\Chain\Office\BackOffice.exe; a
            // folder with that name would count too.
            var fullPath = Path.Combine(ProductsFolder, Path.Combine(path));
            return File.Exists(fullPath) || Directory.Exists(fullPath);
        }
    }
}
