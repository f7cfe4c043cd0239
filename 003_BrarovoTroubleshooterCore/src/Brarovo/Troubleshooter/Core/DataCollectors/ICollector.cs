using System.IO.Compression;
using Brarovo.Troubleshooter.Core.Helper;

namespace Brarovo.Troubleshooter.Core.DataCollectors
{
    /// <summary>
    /// Called with an archive in Create mode, so entries can be added but not read back.
    /// </summary>
    public interface ICollector
    {
        /// <summary>
        /// Adds the collected files to the archive.
        /// </summary>
        void Collect(UsersHelper usersHelper, CollectorParameters parameters, ZipArchive zip);
    }
}
