/*
 * SingleReleaseInfoProvider wraps a factory of context and download manager. The factory's release
 * becomes a one-item list, a null becomes an empty list, and a null argument throws. The file also
 * checks that a RunApplicationResult built from an exception is an unknown error and that its text
 * shows the exit code.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Brarovo.Common.Deployment.Update;
using Xunit;

namespace Brarovo.Common.Tests
{
    public class DeploymentTests
    {
        [Fact]
        public async Task SingleReleaseInfoProvider_GivesTheFactoryReleaseOrNone()
        {
            var release = new ReleaseInfo();
            var context = new DeploymentUpdateContext();
            var manager = new DownloadManager();

            // The factory must be passed the same context and manager given to GetReleasesAsync.
            // Otherwise it returns null and Single fails.
            var one = await new SingleReleaseInfoProvider((c, m) => c == context && m == manager ? release : null).GetReleasesAsync(context, manager);
            Assert.Same(release, one.Single());

            var none = await new SingleReleaseInfoProvider((c, m) => null).GetReleasesAsync(context, manager);
            Assert.Empty(none);

            // Null arguments are rejected even when the factory would ignore them.
            await Assert.ThrowsAsync<ArgumentNullException>(() => new SingleReleaseInfoProvider((c, m) => release).GetReleasesAsync(null, manager));
            await Assert.ThrowsAsync<ArgumentNullException>(() => new SingleReleaseInfoProvider((c, m) => release).GetReleasesAsync(context, null));
        }

        [Fact]
        public void RunApplicationResult_ErrorIsUnknownErrorAndToStringShowsCode()
        {
            var failed = new RunApplicationResult(new InvalidOperationException("boom"));
            Assert.Equal(RunApplicationResult.ExecuteApplicationResult.UnknownError, failed.ExecutionResult);
            // The text is the result name followed by the code in parentheses: CompletedWithCode
            // with 3 gives "CompletedWithCode (3)".
            Assert.Equal("CompletedWithCode (3)", new RunApplicationResult(RunApplicationResult.ExecuteApplicationResult.CompletedWithCode, 3).ToString());
        }
    }
}
