/*
 * Carries one updater progress report to event handlers: the running operation, whether progress
 * is indeterminate, and the download progress info, all set once in the constructor and read-only
 * afterwards.
 */
using System;

namespace Brarovo.Common.Deployment.Update
{
    public class UpdaterProgressChangedEventArgs : EventArgs
    {
        public UpdaterProgressChangedEventArgs(UpdaterOperationType operationType, bool isIndeterminate, DownloadProgressInfo downloadProgressInfo)
        {
            UpdaterOperation = operationType;
            IsIndeterminate = isIndeterminate;
            ProgressInfo = downloadProgressInfo;
        }

        public UpdaterOperationType UpdaterOperation { get; }

        public bool IsIndeterminate { get; }

        public DownloadProgressInfo ProgressInfo { get; }
    }
}
