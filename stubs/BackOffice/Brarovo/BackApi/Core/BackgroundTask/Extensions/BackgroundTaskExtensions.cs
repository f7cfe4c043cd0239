// Stand-in for the back-office host (not rebuilt here): runs a control's task off the UI thread.
using System;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Brarovo.BackApi.Core.BackgroundTask.Extensions
{
    public static class BackgroundTaskExtensions
    {
        public static Task StartBackgroundTask(this Control control, Action<BackgroundTaskContext> task)
        {
            var context = new BackgroundTaskContext();
            return Task.Run(() => task(context));
        }
    }
}
