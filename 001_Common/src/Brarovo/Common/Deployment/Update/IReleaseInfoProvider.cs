using System.Collections.Generic;
using System.Threading.Tasks;

namespace Brarovo.Common.Deployment.Update
{
    /// <summary>
    /// The DownloadManager is supplied by the caller on each call rather than held by the provider.
    /// </summary>
    public interface IReleaseInfoProvider
    {
        /// <summary>
        /// Вернуть информацию обо всех доступных обновлениях, удовлетворяющих заданному контексту обновления
        /// </summary>
        Task<IEnumerable<ReleaseInfo>> GetReleasesAsync(DeploymentUpdateContext context, DownloadManager manager);
    }
}
