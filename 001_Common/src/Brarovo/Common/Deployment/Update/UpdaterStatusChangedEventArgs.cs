/*
 * Event arguments carrying the updater's new status, set at construction and exposed read-only.
 */
using System;

namespace Brarovo.Common.Deployment.Update
{
    public class UpdaterStatusChangedEventArgs : EventArgs
    {
        public UpdaterStatusChangedEventArgs(UpdaterStatusType statusType)
        {
            UpdaterStatus = statusType;
        }

        public UpdaterStatusType UpdaterStatus { get; }
    }
}
