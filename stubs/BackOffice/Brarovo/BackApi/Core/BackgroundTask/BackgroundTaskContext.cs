// Stand-in for the back-office host (not rebuilt here): what a background task started by StartBackgroundTask is given.
namespace Brarovo.BackApi.Core.BackgroundTask
{
    public class BackgroundTaskContext
    {
        bool _uiCancellationEnabled = true;

        public void DisableUiCancellation()
        {
            _uiCancellationEnabled = false;
        }
    }
}
