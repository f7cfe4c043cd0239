/*
 * Builds the POS server for tests in dependency order. It creates a fresh temporary data directory
 * exported as MIDAREX_DATA and starts the Main server process with mono on port 18081, writing
 * into MainDir. It then initializes app settings, builds the Autofac container and main scope,
 * recreates the working database and initializes POS state. Last, it stores settings for login
 * rest1 and points synchronization at Main. QueueOnMain and MainAnswers talk to that process
 * through its admin URL and its answers log.
 */
using System;
using System.Collections.Specialized;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Threading;
using Autofac;
using jalneLio.Common.Domain.DAL;
using jalneLio.Common.Logging;
using jalneLio.Common.PC.Config;
using midaRex.Pos.Common;
using midaRex.Pos.Common.Config;
using midaRex.Pos.Common.DI;
using midaRex.Pos.Common.Services;
using midaRex.Pos.Synchronization.Helpers;
using Quarimex.Pos.Contracts.Data;
using Quarimex.Pos.Domain;

namespace Quarimex.Pos.Host.Tests;

/// <summary>
/// The POS server's container as Program builds it, on a fresh PostgreSQL test database, with the Main stand-in on port 18081.
/// </summary>
public class PosServerFixture : IDisposable
{
    public const string MainUrl = "http://127.0.0.1:18081";
    /// <summary>
    /// Disposed after the scope opened from it.
    /// </summary>
    private readonly IContainer container;
    /// <summary>
    /// Killed on dispose so the next fixture can reuse port 18081.
    /// </summary>
    private readonly Process mainServer;

    public PosServerFixture() : this(false)
    {
    }

    /// <summary>
    /// A derived fixture can start in WCF mode. The flag goes into the app settings and into both
    /// WCF arguments of InitPosState.
    /// </summary>
    protected PosServerFixture(bool useWcf)
    {
        // Each fixture gets its own GUID-named directory holding Logs and Main's folder.
        DataDir = Path.Combine(Path.GetTempPath(), "pos-tests-" + Guid.NewGuid().ToString("N"));
        MainDir = Path.Combine(DataDir, "main");
        Directory.CreateDirectory(Path.Combine(DataDir, "Logs"));
        // Set before the Main process starts, so the child process inherits it too.
        Environment.SetEnvironmentVariable("MIDAREX_DATA", DataDir);
        mainServer = Process.Start(new ProcessStartInfo("mono", $"MainServer.exe 18081 \"{MainDir}\"") { UseShellExecute = false, WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory });
        // There is no readiness check; the pause gives the process time to start listening.
        Thread.Sleep(2000);

        // The settings must be initialized before the container is built. They point at the
        // quarimexpos_tests database on local PostgreSQL.
        AppSettingsProvider.Initialize(new NameValueCollection
        {
            ["dbConnectionString"] = "Host=127.0.0.1;Port=5432;Database=quarimexpos_tests;Username=postgres;Password=postgres",
            ["dbCommandTimeout"] = "60", ["rabbitMqDefaultProtocol"] = "amqp", ["rabbitMqDefaultPort"] = "5672", ["troubleshooterPipeName"] = "tests",
            ["mainServerTimeoutSeconds"] = "10", ["offlineThresholdMinutes"] = "15", ["timeResyncIntervalSeconds"] = "3600",
            ["getCommandsIntervalSeconds"] = "300", ["syncIntervalSeconds"] = "300", ["accessTokenLifetimeHours"] = "1", ["useWcf"] = useWcf.ToString()
        });
        container = DiHelper.BuildContainer(b => b.RegisterAssemblyModules(typeof(Program).Assembly));
        Scope = container.BeginMainScope().SetScopeLocatorProvider();
        // The working database is recreated so that each fixture starts from an empty database.
        Scope.Resolve<IVendorSpecificFactory>().GetDbInitializer().RecreateWorkingDb();
        ConfigurationHelper.Configure(CancellationToken.None).Wait();
        StartupHelper.InitPosState(Scope.Resolve<ISessionManager>(), State, new Version(1, 0), DaldeZaLogManager.GetLogger(GetType()), useWcf, useWcf);

        Service.UpdateSettings(Settings("rest1"));
        SyncUriHolder.Instance.UpdateBaseUri(MainUrl, 0); // as BaseQuarimexService does on PosSettings changes
        Thread.Sleep(3000); // the commands request and synchronization that UpdateSettings starts
    }

    public string DataDir { get; }
    public string MainDir { get; }
    public ILifetimeScope Scope { get; }
    /// <summary>
    /// State and Service are resolved from the scope on every access.
    /// </summary>
    public PosServerState State => Scope.Resolve<PosServerState>();
    public QuarimexPosConfigurationService Service => Scope.Resolve<QuarimexPosConfigurationService>();

    /// <summary>
    /// Tests rely on these settings for login checks, with the password fixed as "pw".
    /// </summary>
    public static QuarimexPosSettings Settings(string login) => new QuarimexPosSettings
    {
        Login = login, Password = "pw", MainServerHost = MainUrl, ClientProtocol = jalneLio.Common.Enums.ClientProtocol.Basic, ClientTimeoutInSeconds = 30, Locale = "en-US"
    };

    public void QueueOnMain(string commandsJson)
    {
        using (var client = new WebClient())
        {
            client.UploadString(MainUrl + "/admin/commands", commandsJson);
        }
    }

    public string[] MainAnswers()
    {
        var file = Path.Combine(MainDir, "answers.log");
        // Before Main has answered anything the list is empty, so counting new answers can start
        // from 0.
        return File.Exists(file) ? File.ReadAllLines(file) : new string[0];
    }

    public void Dispose()
    {
        Scope.Dispose();
        container.Dispose();
        // WaitForExit after Kill makes sure the process is gone, and with it the port, before
        // dispose returns.
        mainServer.Kill();
        mainServer.WaitForExit();
    }
}
