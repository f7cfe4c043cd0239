/*
 * Entry point of the host process. It wires process-wide handlers, sizes the thread pool, sets up
 * trace and log output, then loads app settings from two required config sections. The useWcf
 * setting picks the hosting mode: either the ASP.NET Core service, or a WCF service run inside an
 * Autofac scope built from this assembly's modules. ProcessExit removes the handlers added at
 * startup. The static log field is assigned once, after the log-manager setup.
 */
using System;
using System.Collections.Specialized;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using Autofac;
using midaRex.Pos.Common.Config;
using midaRex.Pos.Common.DI;
using jalneLio.Common;
using jalneLio.Common.Logging;
using jalneLio.Common.Logging.Log4Net;
using jalneLio.Common.Win;
using Quarimex.Pos.Host.Web;
using Microsoft.Win32;

namespace Quarimex.Pos.Host
{
    public class Program
    {
	    private static ILog log;

        private const string ProductName = "midaRex";

        public static void Main(string[] args)
        {
            // Attached first so that an exception raised anywhere later in startup still reaches
            // the handler.
            AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;

            try
            {
                // Subscribing to SystemEvents can fail, so it is wrapped. The three handlers only
                // write debug entries.
                SystemEvents.EventsThreadShutdown += SystemEventsOnEventsThreadShutdown;
                SystemEvents.PowerModeChanged += SystemEventsOnPowerModeChanged;
                SystemEvents.TimeChanged += SystemEventsOnTimeChanged;
            }
            catch (Exception ex)
            {
                log.TryError("Failed to attach SystemEvents handlers", ex);
            }

            AppDomain.CurrentDomain.ProcessExit += CurrentDomainOnProcessExit;
            // A minimum of 200 lets the pool create up to 200 worker and I/O threads on demand,
            // without its usual ramp-up delay, when many calls arrive at once.
            ThreadPool.SetMinThreads(200, 200);
            ThreadPool.SetMaxThreads(50000, 50000);

            ConfigureTrace();

            // The log file location is handed to the log manager before the log4net-backed manager
            // is installed and the first logger is taken from it.
            SetLogsPath();
            DaldeZaLogManager.SetLogManager(new Log4NetLogManagerWrapper(), true);
            log = DaldeZaLogManager.GetLogger(typeof(WcfQuarimexService));

            InitializeAppSettingsProvider();

            bool useWcf = AppSettingsProvider.Instance.GetBoolValue("useWcf");
            // If the value is absent or unreadable, the earlier mode is taken to equal the current
            // one. For example, useWcf=true with no stored value gives useWcfBeforeRestart=true.
            if (!AppSettingsProvider.Instance.TryGetBoolValue("useWcfBeforeRestart", out var useWcfBeforeRestart))
            {
                log.Error("Failed to read useWcfBeforeRestart value");

                useWcfBeforeRestart = useWcf;
            }

            // The ASP.NET path returns here and later takes its scope from Startup. Only the WCF
            // path builds the container in Main.
            if (!useWcf)
            {
                WindowsServiceHelper.RunAsServiceOrConsole(new AspNetQuarimexService(args, useWcfBeforeRestart));
                return;
            }

            // Both using blocks stay open while RunAsServiceOrConsole runs the service, so the
            // container and the main scope are disposed once it returns.
            using (var container = DiHelper.BuildContainer(RegisterAssembly))
            using (var scope = container.BeginMainScope().SetScopeLocatorProvider())
            {
                WindowsServiceHelper.RunAsServiceOrConsole(
                    new WcfQuarimexService(scope, useWcfBeforeRestart));
            }
        }

        internal static void RegisterAssembly(ContainerBuilder builder)
        {
            var assembly = Assembly.GetExecutingAssembly();
            builder.RegisterAssemblyModules(assembly);
        }
        
        private static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // ExceptionObject is not always an Exception. A non-Exception object becomes null
            // here.
            log.TryError("Unexpected error. ", e.ExceptionObject as Exception);
        }

		/// <summary>
		/// Конфигурирование логгера, особый случай, не входящий в общую архитектуру конфигурации
		/// </summary>
		private static void ConfigureTrace()
        {
            Trace.AutoFlush = true;
            // Removing the default listener leaves the text-file listener in the app data folder
            // as the only Trace target. AutoFlush sends each entry straight to that file.
            Trace.Listeners.Remove("Default");
            
            Trace.Listeners.Add(
                new TextWriterTraceListener(
                    Path.Combine(CommonConstants.GetAppDataLocation(ProductName), "iikocard-trace.log"),
                    "unhandledLogger")
                );
        }

        private static void SetLogsPath()
        {
            var log4netConfigFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"Config\log4net\log4net.config");
	        var logsPath = Path.Combine(CommonConstants.GetAppDataLocation(ProductName), "Logs");
            DaldeZaLogManager.SetLogsPath(log4netConfigFile, logsPath);
        }

        private static void InitializeAppSettingsProvider()
        {
            var appSettings = new NameValueCollection();
            var configSectionNames = new[] { "overridableAppSettings", "immutableAppSettings" };
            foreach (var name in configSectionNames)
            {
                // Each section must exist and hold at least one key, or startup stops with a
                // ConfigurationErrorsException. A key found in both sections keeps both values
                // under one key, because NameValueCollection.Add appends.
                if (!(ConfigurationManager.GetSection(name) is NameValueCollection content) || !content.HasKeys())
                {
                    throw new ConfigurationErrorsException("Config file error: section '" + name + "' is missing or empty");
                }
                appSettings.Add(content);
            }
			ConfigUtils.ProductDirectoryName = ProductName;
			ConfigUtils.LoadOverrides(appSettings, log);
            AppSettingsProvider.Initialize(appSettings);
        }

        private static void SystemEventsOnPowerModeChanged(object sender, PowerModeChangedEventArgs e)
        {
            log.Debug($"PowerMode changed to '{e.Mode}'");
        }

        private static void SystemEventsOnEventsThreadShutdown(object sender, EventArgs e)
        {
            log.Debug("EventsThreadShutdown event raised by system");
        }

        private static void SystemEventsOnTimeChanged(object sender, EventArgs e)
        {
            log.Debug("TimeChanged event raised by system");
        }

        private static void CurrentDomainOnProcessExit(object sender, EventArgs e)
        {
            AppDomain.CurrentDomain.UnhandledException -= CurrentDomain_UnhandledException;
            AppDomain.CurrentDomain.ProcessExit -= CurrentDomainOnProcessExit;

            // Each SystemEvents detach is wrapped separately, so one failure is logged and the
            // other handlers are still detached.
            SafeDetachEventHandler(() => SystemEvents.PowerModeChanged -= SystemEventsOnPowerModeChanged);
            SafeDetachEventHandler(() => SystemEvents.EventsThreadShutdown -= SystemEventsOnEventsThreadShutdown);
            SafeDetachEventHandler(() => SystemEvents.TimeChanged -= SystemEventsOnTimeChanged);
        }

        private static void SafeDetachEventHandler(Action detachHandler)
        {
            try
            {
                detachHandler();
            }
            catch (Exception ex)
            {
                log.Error("Failed to detach event handlers", ex);
            }
        }
    }
}
