/*
 * Tests POS server services directly through PosServerFixture's scope, without HTTP. Some tests
 * point SyncUriHolder at a dead port or a wrong path to force exchange failures, then restore the
 * Main URL in finally so the shared fixture stays usable. Others drop marker files
 * (organization.json, maintenance) into MainDir to change Main's answers and delete them
 * afterwards. Covered are stored settings and login checks, online and offline ping, organization
 * data from sync, maintenance mode, server commands answered to Main, and the WCF mode command
 * that sets NeedRestart.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using Autofac;
using jalneLio.Common;
using jalneLio.Common.Domain.DAL;
using jalneLio.Common.Exceptions;
using jalneLio.Common.Hibernate;
using midaRex.Pos.Common;
using midaRex.Pos.Synchronization.Helpers;
using midaRex.Pos.Synchronization.Services;
using NHibernate.Linq;
using Quarimex.Pos.Domain.BO;
using Quarimex.Pos.Domain.BO.ExchangeState;
using Xunit;

namespace Quarimex.Pos.Host.Tests;

public class PosServerTests : IClassFixture<PosServerFixture>
{
    private readonly PosServerFixture pos;

    public PosServerTests(PosServerFixture pos)
    {
        this.pos = pos;
    }

    /// <summary>
    /// Resolved again on every use from the fixture's scope.
    /// </summary>
    private ISessionManager Sessions => pos.Scope.Resolve<ISessionManager>();

    private T Resolve<T>() => pos.Scope.Resolve<T>();

    [Fact]
    public void UpdateSettingsStoresThemAndRefusesAnotherLoginOrANewerProtocol()
    {
        var stored = Sessions.CallTransacted(s => s.GetSingleton<PosSettings>());
        Assert.Equal(("rest1", PosServerFixture.MainUrl), (stored.Login, stored.MainServerHost));

        // A login different from the stored one is refused with HTTP Conflict.
        var conflict = Assert.Throws<ApiException>(() => pos.Service.UpdateSettings(PosServerFixture.Settings("other")));
        Assert.Equal(HttpStatusCode.Conflict, conflict.HttpStatusCode);

        var newer = PosServerFixture.Settings("rest1");
        // A client protocol one above the current one throws InvalidOperationException.
        newer.ClientProtocol = CommonConstants.CurrentClientProtocol + 1;
        Assert.Throws<InvalidOperationException>(() => pos.Service.UpdateSettings(newer));

        // The password is compared as a hash, and the login match ignores case. The plain text
        // "wrong" does not match.
        Assert.True(pos.Service.CheckLoginPassword(stored, "REST1", PasswordHelper.GetPasswordHash("pw")).Success);
        Assert.False(pos.Service.CheckLoginPassword(stored, "rest1", "wrong").Success);
    }

    [Fact]
    public void PingIsOnlineAfterSynchronizationAndOfflineWithTheErrorWhenMainIsUnreachable()
    {
        // A successful sync first makes Ping online and stores Main's organization settings.
        Resolve<UniformSynchronizeService>().Synchronize();
        var online = pos.Service.Ping();
        Assert.False(online.IsOffline);
        Assert.False(online.IsPosSettingsAbsent);
        Assert.Equal("Main stand-in organization", Sessions.CallTransacted(s => s.GetSingleton<OrganizationSettings>()).Name);

        SyncUriHolder.Instance.UpdateBaseUri("http://127.0.0.1:18099", 0);
        try
        {
            // Synchronize must not throw here, since an exception would fail the test. The failure
            // is kept in TwoWayExchangeState and reported by Ping.
            Resolve<UniformSynchronizeService>().Synchronize();
        }
        finally
        {
            SyncUriHolder.Instance.UpdateBaseUri(PosServerFixture.MainUrl, 0);
        }
        var offline = pos.Service.Ping();
        Assert.True(offline.IsOffline);
        Assert.NotNull(offline.LastErrorExchangeMessage);
        Assert.NotNull(Sessions.CallTransacted(s => s.Query<TwoWayExchangeState>().Single().LastErrorMessage));
    }

    [Fact]
    public void PingShowsTheErrorAnswerOfMain()
    {
        // The extra path makes Main answer its error JSON for /none/api/pos/sync, and Ping passes
        // that answer on.
        SyncUriHolder.Instance.UpdateBaseUri(PosServerFixture.MainUrl + "/none/", 0);
        try
        {
            Resolve<UniformSynchronizeService>().Synchronize();
        }
        finally
        {
            SyncUriHolder.Instance.UpdateBaseUri(PosServerFixture.MainUrl, 0);
        }
        Assert.Contains("{\"error\":\"unknown path /none/api/pos/sync\"}", pos.Service.Ping().LastErrorExchangeMessage);
    }

    [Fact]
    public void SynchronizationStoresTheOrganizationIdAndCultureThatMainSends()
    {
        Resolve<UniformSynchronizeService>().Synchronize();
        var organization = Path.Combine(pos.MainDir, "organization.json");
        // With this file present Main sends this organization, so the second sync must store its
        // OrganizationId and de-DE culture.
        File.WriteAllText(organization, "{'Id':'7d9c1e2a-5b0e-4a7e-9a53-2f1f6e0c9b11','OrganizationId':'0f8fad5b-d9cb-469f-a165-70867728950e'," +
                                        "'Name':'Main stand-in organization','CultureName':'de-DE','CurrencyIsoName':'USD'}");
        try
        {
            Resolve<UniformSynchronizeService>().Synchronize();
        }
        finally
        {
            // Removed in finally so later syncs get the default organization again.
            File.Delete(organization);
        }
        var stored = Sessions.CallTransacted(s => s.GetSingleton<OrganizationSettings>());
        Assert.Equal((new Guid("0f8fad5b-d9cb-469f-a165-70867728950e"), "de-DE"), (stored.OrganizationId, stored.CultureName));
    }

    [Fact]
    public void MaintenanceOnMainKeepsThePosOnlineUntilTheNextSuccessfulExchange()
    {
        var maintenance = Path.Combine(pos.MainDir, "maintenance");
        File.WriteAllText(maintenance, "");
        try
        {
            Resolve<UniformSynchronizeService>().Synchronize();
        }
        finally
        {
            File.Delete(maintenance);
        }
        // During maintenance the POS stays online but flags MaintenanceOnMain, and the next
        // successful sync clears the flag.
        Assert.Equal((false, true), (pos.Service.Ping().IsOffline, pos.State.MaintenanceOnMain));

        Resolve<UniformSynchronizeService>().Synchronize();
        Assert.False(pos.State.MaintenanceOnMain);
    }

    [Fact]
    public void ServerCommandsAreCarriedOutAndAnsweredToMain()
    {
        Resolve<UniformSynchronizeService>().Synchronize();
        var commands = Resolve<ServerCommandsService>();
        // An empty file has no signature, so the UpdateVersion command refuses to run it.
        var installer = Path.Combine(pos.DataDir, "installer.exe");
        File.WriteAllText(installer, "");
        // Five commands are queued: reset exchange state, upload database, upload logs, update
        // version and disable synchronization. Their answers are read back in this order.
        pos.QueueOnMain("[{'Type':'ResetExchangeState','CommandParametersJson':{'ResetType':3}}," +
                        "{'Type':'UploadDatabase','CommandParametersJson':{'UploadPath':'" + PosServerFixture.MainUrl + "/upload'}}," +
                        "{'Type':'UploadLogs','CommandParametersJson':{'DateStart':'2000-01-01','DateEnd':'2000-01-02','MaxSizeMb':1,'UploadPath':'" + PosServerFixture.MainUrl + "/upload'}}," +
                        "{'Type':'UpdateVersion','CommandParametersJson':{'InstallerDownloadLink':'" + new Uri(installer) + "','ResponseQueue':'q1'}}," +
                        "{'Type':'DisableSynchronization','Message':'stop'}]");
        // The answers log is shared with other tests, so only answers after this count are
        // examined.
        var before = pos.MainAnswers().Length;
        // ProcessServerCommands is called five times, and exactly five new answers are expected,
        // one per queued command.
        for (var i = 0; i < 5; i++)
        {
            commands.ProcessServerCommands();
        }

        var answers = pos.MainAnswers().Skip(before).ToArray();
        Assert.Equal(5, answers.Length);
        // Reset type 3 leaves ImportedRevision at -1.
        Assert.Equal(-1, Sessions.CallTransacted(s => s.Query<TwoWayExchangeState>().Single().ImportedRevision));
        Assert.Contains("backup.zip", answers[1]);
        Assert.Single(Directory.GetFiles(Path.Combine(pos.MainDir, "uploads"), "*backup.zip"));
        // The log range in 2000 holds no files, so nothing is uploaded.
        Assert.Contains("No files to upload", answers[2]);
        Assert.Contains("does not have a signature: it is not run", answers[3]);
        // Refusing the installer leaves no response queue file behind.
        Assert.False(File.Exists(CommonConstants.UpdateVersionResponseQueueFileName));
        Assert.False(pos.State.IsSynchronizationEnabled);
        // Synchronization is turned back on so tests sharing the fixture still exchange.
        pos.State.IsSynchronizationEnabled = true;
    }

    [Fact]
    public void SettingsCommandChangingWcfModeStoresItAndRestartsThroughTheJobListener()
    {
        // A single command object, not an array, is queued here.
        pos.QueueOnMain("{'Type':'SetSettingsFromUse','CommandParametersJson':{'UseWcf':true}}");
        Resolve<ServerCommandsService>().ProcessServerCommands();
        Assert.True(pos.State.NeedRestart);
        // The new flag is persisted to appSettings.overrides in the data directory.
        Assert.Contains("useWcf=true", File.ReadAllText(Path.Combine(pos.DataDir, "appSettings.overrides")));

        var utils = new RecordingPosUtils();
        // Called with null arguments, the listener restarts through IPosUtils once and clears
        // NeedRestart.
        new PosStateChangeListener(pos.State, utils).JobWasExecuted(null, null).Wait();
        Assert.Equal((1, false), (utils.Restarts, pos.State.NeedRestart));
    }

    /// <summary>
    /// Counts restart requests instead of restarting the service.
    /// </summary>
    private sealed class RecordingPosUtils : IPosUtils
    {
        public int Restarts { get; private set; }

        public void PosServiceRestart() => Restarts++;
    }
}
