/*
 * Starts or brings forward the TeamViewer support tool, letting only one launch proceed at a time.
 * RunTeamViewer claims a static busy flag, focuses an existing TeamViewer process if one is found,
 * and otherwise starts the installed support component asynchronously. Continuations on the launch
 * task log or focus the resulting process on success, and on failure log the errors and run
 * errorAction on the caller's synchronization context.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using log4net;

using Brarovo.Framework.Common;
using Brarovo.Common.Deployment;

namespace Brarovo.Common.TeamViewer
{
	public static class TeamViewerHelper
	{
		#region Fields

		private const int HelperBusy = 1;
		private const int HelperFree = 0;
		private const string LogExecuteErrorPrefix = "Error running TeamViewer";

        private static int isRunning;
		#endregion

		#region Public methids

		public static void RunTeamViewer(ILog log, Action errorAction)
		{
		    if (log == null) throw new ArgumentNullException(nameof(log));
		    if (errorAction == null) throw new ArgumentNullException(nameof(errorAction));

		    // Atomically sets busy and reads the old value; if another call already held the flag,
		    // this call returns without doing anything or calling errorAction.
		    if (Interlocked.Exchange(ref isRunning, HelperBusy) != HelperFree) return;
            try
            {
                // Only the first process named TeamViewer is used, and its handle is disposed once
                // focusing is done.
                using (Process tvProcess = Process.GetProcessesByName("TeamViewer").FirstOrDefault())
                {
                    if (tvProcess != null)
                    {
                        log.InfoFormat("TeamViewer is already running. Focusing main window.");
                        tvProcess.FocusMainWindow(log);
                        // Freed here because this early return skips the continuations that would
                        // otherwise release the flag.
                        Interlocked.Exchange(ref isRunning, HelperFree);
                        return;
                    }
                }

                var supportComponent = (IExecutableProductComponent)InstallerHelper.GetCommonComponent(CommonComponentId.Support);
		        if (supportComponent == null) throw new InvalidOperationException("TeamViewer component is not installed");

                log.DebugFormat("TeamViewer installed at {0}", supportComponent.ExecutableFilePath);
                
		        // Captured on the calling thread so the faulted continuation can run errorAction
		        // and rethrow errors there instead of on a pool thread.
		        var ctx = SynchronizationContext.Current;

                log.InfoFormat("TeamViewer is not running. Executing process.");
                var executeTask = supportComponent.Execute();
                // Both continuation chains end in this action; the chain that doesn't match the
                // outcome is canceled, but its trailing ContinueWith still runs, so the flag is
                // freed either way.
                var releaseHelper = new Action(() => Interlocked.Exchange(ref isRunning, HelperFree));

                //continuation on completeResult
                executeTask.ContinueWith(t => HandleCompleteResult(t.Result, log), TaskContinuationOptions.OnlyOnRanToCompletion)
                    .ContinueWith(t => releaseHelper());

                //continuation on faulted
                executeTask.ContinueWith(t =>
                                         {
                                             try
                                             {
                                                 HandleFaulted(t.Exception, log);
                                                 // Send blocks until errorAction has run on the
                                                 // captured context, and is reached only when
                                                 // HandleFaulted handled every inner exception.
                                                 ctx.Send(_ => errorAction(), null);
                                             }
                                             catch (Exception ex)
                                             {
                                                 // An exception HandleFaulted leaves unhandled, or
                                                 // one thrown by errorAction, is thrown on the
                                                 // captured context, wrapped with the log prefix.
                                                 ctx.Post(_ =>
                                                 {
                                                     throw new ApplicationException(LogExecuteErrorPrefix, ex);
                                                 }, null);
                                             }
                                         },
                                         TaskContinuationOptions.OnlyOnFaulted)
                    .ContinueWith(t => releaseHelper());
            }
            catch (InvalidOperationException ex)
            {
                // The finally frees the flag even if errorAction throws.
                try
                {
                    log.Warn(LogExecuteErrorPrefix, ex);
                    errorAction();
                }
                finally
                {
                    Interlocked.Exchange(ref isRunning, HelperFree);
                }
            }
		}

		#endregion

		#region Private methods

        /// <summary>
        /// Logs file-not-found, access, invalid-operation, Win32, null-reference and argument-null
        /// errors and marks them handled; Handle rethrows any others in a new AggregateException.
        /// </summary>
        private static void HandleFaulted(AggregateException aggregateException, ILog log)
        {
            aggregateException.Flatten().Handle(ex =>
            {
                var fileNotFoundException = ex as FileNotFoundException;
                if (fileNotFoundException != null)
                {
                    log.WarnFormat("{0}. {1}: {2}", LogExecuteErrorPrefix, ex.Message, fileNotFoundException.FileName);
                    return true;
                }

                if (ex is UnauthorizedAccessException)
                {
                    log.WarnFormat("{0}. {1}", LogExecuteErrorPrefix, ex.Message);
                    return true;
                }

                if (ex is InvalidOperationException || ex is Win32Exception)
                {
                    log.Warn(LogExecuteErrorPrefix, ex);
                    return true;
                }

                if (ex is NullReferenceException || ex is ArgumentNullException)
                {
                    log.Error(LogExecuteErrorPrefix, ex);
                    return true;
                }

                return false;
            });
        }

        /// <summary>
        /// Disposes the started process; an exited one has its exit code logged, a running one has
        /// its window brought forward.
        /// </summary>
        private static void HandleCompleteResult(Process process, ILog log)
        {
            using(process)
            {
                if (process.HasExited)
                {
                    log.InfoFormat("TeamViewer process finished with exit code '{0}'", process.ExitCode);
                }
                else
                {
                    process.FocusMainWindow(log);
                }
            }
        }

        private static void FocusMainWindow(this Process process, ILog log)
        {
            // A failed focus is only logged, never thrown.
            if (!NativeMethods.SetForegroundWindow(process.MainWindowHandle))
            {
                log.WarnFormat("Unable to set foreground window for running process (PID: {0}, HWND: {1}).", process.Id, process.MainWindowHandle);
            }
        }

        #endregion
    }
}
