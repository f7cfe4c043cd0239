/*
 * Names the download a progress report describes: version info or installer executable.
 */
namespace Brarovo.Common.Deployment.Update
{
    public enum UpdaterOperationType
    {
        DownloadingVersionInfo,

        DownloadingInstallerExecutable
    }
}
