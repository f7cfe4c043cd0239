using System;
using System.Threading.Tasks;

namespace Brarovo.Common.Deployment.Update
{
    /// <summary>
    /// A set of files to download. Sizes are in bytes, and cancellation goes through the token
    /// given to Run.
    /// </summary>
    public interface IDownloadFileBatch
    {
        Task<string[]> Run(IProgress<DownloadProgressInfo> progress, System.Threading.CancellationToken token);

        void Suspend();
        void Resume();

        /// <summary>
        ///     Кэшированный объём в байтах
        /// </summary>
        long CachedSize { get; }

        /// <summary>
        ///     Общий объём, который следует скачать
        /// </summary>
        long TotalSize { get; }
    }
}
