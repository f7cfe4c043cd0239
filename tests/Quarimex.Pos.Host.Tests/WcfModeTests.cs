/*
 * Starts the WCF hosts from the fixture's container and calls them through BasicHttpBinding
 * channels, checking that Checkin only answers when the AccessToken HTTP header carries a token
 * issued by getAccessToken. A second test queues a settings command without a useWcf value, runs
 * the command processor, and checks that the offline threshold changes while no restart is
 * requested and the overrides file stays as it was. xUnit shares one fixture instance across this
 * class, so both tests use the same container and data folder.
 */
using System;
using System.IO;
using System.ServiceModel;
using System.ServiceModel.Channels;
using Autofac;
using jalneLio.Common.WcfCommon;
using midaRex.Pos.Synchronization.Services;
using Quarimex.Pos.Contracts;
using Quarimex.Pos.Contracts.Data;
using Quarimex.Pos.Domain;
using Xunit;

namespace Quarimex.Pos.Host.Tests;

/// <summary>
/// WCF mode: the hosts WcfQuarimexService starts (endpoints from App.config, port 17012), called by WCF clients.
/// </summary>
public class WcfModeTests : IClassFixture<WcfModePosServerFixture>
{
    private const string Url = "http://127.0.0.1:17012/";
    private readonly PosServerFixture pos;

    public WcfModeTests(WcfModePosServerFixture pos)
    {
        this.pos = pos;
    }

    [Fact]
    public void HostsOpenAndTheOrderApiNeedsAValidAccessToken()
    {
        // The hosts must be listening before the first channel call below; the settings test does
        // not need them.
        pos.Scope.Resolve<WcfServiceHoster>().StartAll();

        Assert.False(Channel<IQuarimexPosConfigurationService>("QuarimexPosConfigurationService").Ping().IsPosSettingsAbsent);
        // A token is issued for the three-argument call, while the two-argument call with a wrong
        // password must fail with a fault.
        var token = Channel<IQuarimexService>("getAccessToken").GetAccessToken("rest1", "pw", "t1");
        Assert.ThrowsAny<FaultException>(() => Channel<IQuarimexService>("getAccessToken").GetAccessToken("rest1", "wrong"));

        var orders = Channel<IQuarimexService>("QuarimexService");
        const string json = "{\"orderId\":\"w1\",\"date\":\"2020-01-01T10:00:00+03:00\",\"sum\":1.10}";
        // Three Checkin cases on one channel: no header and a forged header both fault with "Wrong
        // access token", and the issued token gets the request Json echoed back unchanged.
        Assert.Contains("Wrong access token", Assert.ThrowsAny<FaultException>(() => orders.Checkin(new CheckinRequest { Json = json })).Message);
        Assert.Contains("Wrong access token", Assert.ThrowsAny<FaultException>(() => WithToken(orders, "forged", () => orders.Checkin(new CheckinRequest { Json = json }))).Message);
        Assert.Equal(json, WithToken(orders, token, () => orders.Checkin(new CheckinRequest { Json = json })).Json);
        // Neither a query string nor the getAccessToken endpoint itself opens Checkin without the
        // header.
        Assert.Contains("Wrong access token", Assert.ThrowsAny<FaultException>(() => Channel<IQuarimexService>("QuarimexService?getAccessToken").Checkin(new CheckinRequest { Json = json })).Message);
        Assert.Contains("Wrong access token", Assert.ThrowsAny<FaultException>(() => Channel<IQuarimexService>("getAccessToken").Checkin(new CheckinRequest { Json = json })).Message);
    }

    [Fact]
    public void SettingsCommandWithoutUseWcfKeepsTheWcfMode()
    {
        // Overrides() returns null when the file is absent, so the before and after comparison
        // holds whether or not the file exists.
        var overrides = Path.Combine(pos.DataDir, "appSettings.overrides");
        string Overrides() => File.Exists(overrides) ? File.ReadAllText(overrides) : null;
        var before = Overrides();
        pos.QueueOnMain("{'Type':'SetSettingsFromUse','CommandParametersJson':{'OfflineThreshold':'00:25:00'}}");
        pos.Scope.Resolve<ServerCommandsService>().ProcessServerCommands();

        // The tuple checks both results at once: no restart flag, and a threshold of 25 minutes
        // parsed from "00:25:00".
        Assert.Equal((false, TimeSpan.FromMinutes(25)), (pos.State.NeedRestart, pos.Scope.Resolve<PosSettingsManager>().OfflineThreshold));
        Assert.Equal(before, Overrides());
    }

    private static T Channel<T>(string path) => new ChannelFactory<T>(new BasicHttpBinding(), Url + path).CreateChannel();

    private static T WithToken<T>(IQuarimexService channel, string token, Func<T> call)
    {
        // The scope binds OperationContext.Current to this channel, so the header property set
        // here only reaches calls made inside the using block; that is why the call runs as a
        // callback here.
        using (new OperationContextScope((IContextChannel)channel))
        {
            var http = new HttpRequestMessageProperty();
            http.Headers["AccessToken"] = token;
            OperationContext.Current.OutgoingMessageProperties[HttpRequestMessageProperty.Name] = http;
            return call();
        }
    }
}
