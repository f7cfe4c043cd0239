/*
 * Console host for the troubleshooter service loop. It sets up console logging, turns Ctrl+C into
 * a signal on a ManualResetEvent, and passes the multicast settings to
 * TroubleshooterWcfService.TroubleshooterServiceLoop. The exit code is 0 after a normal stop and 1
 * after any exception, including a missing or non-numeric MulticastPort.
 */
using System;
using System.Configuration;
using System.Threading;
using log4net;
using log4net.Config;

namespace Brarovo.Troubleshooter.Core
{
    public static class Program
    {
        private static readonly ILog Log = LogManager.GetLogger(typeof(Program));

        /// <summary>
        /// Runs the troubleshooter service until Ctrl+C; the beacon goes to the MulticastIpAddress:MulticastPort settings.
        /// </summary>
        public static int Main()
        {
            BasicConfigurator.Configure();
            var pauseEvent = new ManualResetEvent(false);
            Console.CancelKeyPress += (sender, e) =>
            {
                // Cancelling keeps the process alive, so the loop sees the event, returns and the
                // stop is logged.
                e.Cancel = true;
                pauseEvent.Set();
            };

            var settings = ConfigurationManager.AppSettings;
            try
            {
                Log.Info($"Troubleshooter service starting, beacon to {settings["MulticastIpAddress"]}:{settings["MulticastPort"]}");
                TroubleshooterWcfService.TroubleshooterServiceLoop(pauseEvent, TroubleshooterWcfService.DefaultMulticastPeriod, settings["MulticastIpAddress"], int.Parse(settings["MulticastPort"]));
                Log.Info("Troubleshooter service stopped");
                return 0;
            }
            catch (Exception ex)
            {
                Log.Fatal("Troubleshooter service failed", ex);
                return 1;
            }
        }
    }
}
