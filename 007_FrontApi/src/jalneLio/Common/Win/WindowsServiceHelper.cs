using System;
using System.ServiceProcess;
using System.Threading;

namespace jalneLio.Common.Win
{
    public static class WindowsServiceHelper
    {
        /// <summary>
        /// Runs the service under the service manager, or in the console (until Ctrl+C or the end of the process) when started by a user.
        /// </summary>
        public static void RunAsServiceOrConsole(ServiceWithStartCancellation service)
        {
            if (Environment.OSVersion.Platform == PlatformID.Win32NT && !Environment.UserInteractive)
            {
                ServiceBase.Run(service);
                return;
            }

            var stopped = new ManualResetEventSlim();
            Console.CancelKeyPress += (s, e) =>
            {
                e.Cancel = true;
                stopped.Set();
            };
            AppDomain.CurrentDomain.ProcessExit += (s, e) => stopped.Set();

            service.StartInConsole();
            stopped.Wait();
            service.StopInConsole();
        }
    }
}
