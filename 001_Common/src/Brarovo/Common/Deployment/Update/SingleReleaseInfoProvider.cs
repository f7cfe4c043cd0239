/*
 * Adapts one synchronous factory delegate to the release-provider contract, giving at most one
 * release for each query.
 */
namespace Brarovo.Common.Deployment.Update
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;

    public class SingleReleaseInfoProvider : IReleaseInfoProvider
    {
        private readonly Func<DeploymentUpdateContext, DownloadManager, ReleaseInfo> factory;

        public SingleReleaseInfoProvider(Func<DeploymentUpdateContext, DownloadManager, ReleaseInfo> factory)
        {
            this.factory = factory ?? throw new ArgumentNullException(nameof(factory));
        }

        public async Task<IEnumerable<ReleaseInfo>> GetReleasesAsync(DeploymentUpdateContext context, DownloadManager manager)
        {
            if (context == null)
            {
                throw new ArgumentNullException(nameof(context));
            }

            if (manager == null)
            {
                throw new ArgumentNullException(nameof(manager));
            }

            // The factory runs synchronously, so Task.Run moves it onto a thread-pool thread, and
            // any exception it throws comes out when this task is awaited.
            var release = await Task.Run(() => this.factory(context, manager));
            // A null from the factory means no release, so callers get an empty sequence rather
            // than one holding null.
            return release != null ? new[] { release }.AsEnumerable() : Enumerable.Empty<ReleaseInfo>();
        }
    }
}
