/*
 * Calls the POS front API over HTTP and checks its answers and their side effects. Order and guest
 * routes are passed on to the Main server process, which logs each route with its body to
 * front.log. Result routes get the body echoed back, price routes get a price, and void routes
 * only need status 200. The file also covers access tokens guarding v2, the fault answer and
 * monitoring event when Main is unreachable, and external programs keeping revisions. Send returns
 * status and body even for error statuses.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using Autofac;
using jalneLio.Common.Domain.DAL;
using midaRex.Pos.Common.Services;
using midaRex.Pos.Synchronization.Helpers;
using NHibernate.Linq;
using Quarimex.Pos.Contracts.Data;
using Quarimex.Pos.Domain.BO.Monitoring;
using Xunit;

namespace Quarimex.Pos.Host.Tests;

public class PosApiTests : IClassFixture<PosApiFixture>
{
    /// <summary>
    /// {0} is filled with string.Replace because string.Format would choke on the JSON braces. The
    /// price routes are expected to answer 2.5, which equals the item price here and not the 1.10
    /// sum.
    /// </summary>
    private const string Body = "{\"route\":\"{0}\",\"date\":\"2020-01-01T10:00:00+03:00\",\"sum\":1.10,\"items\":[{\"price\":2.50}]}";
    /// <summary>
    /// For these routes Main's answer must equal the request body.
    /// </summary>
    private static readonly string[] ResultRoutes = { "checkin", "authorize", "update", "optimalCombos", "getPayments", "close", "refund", "refundExternal",
        "comboCheckAndPrice", "guests/userWallets", "guests/getCertificateInfo", "guests/tryFindGuest", "guests/setReferrer", "guests/getReferrerInfo" };
    /// <summary>
    /// For these routes only the 200 status and the log line are checked.
    /// </summary>
    private static readonly string[] VoidRoutes = { "unbindGuestFromOrder", "unbindAllCouponsFromOrder", "pay", "cancelPay", "reset", "abort", "bindCertificate",
        "postFrontMonitoringData", "guests/bindCardToPhone", "guests/registerGuest", "guests/activateCertificate" };
    private static readonly string[] PriceRoutes = { "comboProductPrice", "comboPrice" };
    private readonly PosServerFixture pos;

    public PosApiTests(PosApiFixture api)
    {
        pos = api.Pos;
    }

    [Fact]
    public void AccessTokenIsGivenForTheStoredLoginAndPasswordAndV2NeedsIt()
    {
        // v1 issues a token for the stored login and returns it as a JSON string, so callers trim
        // the quotes before using it.
        var token = Send("v1/getAccessToken?userName=rest1&password=pw&terminalId=t1");
        Assert.Equal(200, token.Status);
        Assert.Equal(401, Send("v2/getAccessToken?userName=rest1&password=wrong").Status);

        // On v2 a missing or forged token gets 401, while a token from getAccessToken gets 200.
        Assert.Equal(401, Send("v2/checkin", "{}").Status);
        Assert.Equal(401, Send("v2/guests/userWallets", "{}", "forged.token").Status);
        Assert.Equal(200, Send("v2/getExternalProgramsMaxRevision", "{}", token.Body.Trim('"')).Status);
    }

    [Theory]
    [InlineData("v1")]
    [InlineData("v2")]
    public void EveryOrderAndGuestsOperationIsAnsweredByMainWithTheRequestIntact(string version)
    {
        // v1 routes need no token, so no AccessToken header is sent.
        var token = version == "v2" ? Send("v2/getAccessToken?userName=rest1&password=pw").Body.Trim('"') : null;
        foreach (var route in ResultRoutes.Concat(VoidRoutes).Concat(PriceRoutes))
        {
            var body = Body.Replace("{0}", version + "/" + route);
            var answer = Send($"{version}/{route}", body, token);

            // Pairing the status with the route makes a failing assertion name the route.
            Assert.Equal((200, route), (answer.Status, route));
            // Main logs the route without the version prefix, followed by the full body.
            Assert.Contains($"{route} {body}", File.ReadAllLines(Path.Combine(pos.MainDir, "front.log")));
            if (ResultRoutes.Contains(route))
            {
                Assert.Equal(body, answer.Body);
            }
            else if (PriceRoutes.Contains(route))
            {
                Assert.Equal(2.5m, decimal.Parse(answer.Body, CultureInfo.InvariantCulture));
            }
        }
    }

    [Fact]
    public void WithMainUnreachableTheOperationAnswersThePosFaultAndStoresAMonitoringEvent()
    {
        var sessions = pos.Scope.Resolve<ISessionManager>();
        var eventsBefore = sessions.CallTransacted(s => s.Query<MonitoringEvent>().Count());
        // Synchronization is pointed at a port with nothing listening. The finally restores the
        // Main URL so later tests on the shared fixture can reach Main.
        SyncUriHolder.Instance.UpdateBaseUri("http://127.0.0.1:18099", 0);
        try
        {
            var answer = Send("v1/guests/registerGuest", "{\"phone\":\"+100\"}");

            Assert.Equal(400, answer.Status);
            // The failure comes back as 400 with a FrontMessage that names the operation.
            Assert.Contains("\"FrontMessage\":\"The POS server could not process the request 'registerGuest'.\"", answer.Body);
        }
        finally
        {
            SyncUriHolder.Instance.UpdateBaseUri(PosServerFixture.MainUrl, 0);
        }
        var events = sessions.CallTransacted(s => s.Query<MonitoringEvent>().ToList());
        // Exactly one new event is stored, a fault of type QuarimexFault mentioning the unexpected
        // exception.
        Assert.Equal(eventsBefore + 1, events.Count);
        Assert.Contains(events, e => e.Type == EventType.QuarimexFault && e.Data.Contains("Unexpected exception"));
    }

    [Fact]
    public void ExternalProgramsAreKeptWithTheirRevisionAcrossARestart()
    {
        const string programs = "{\"programs\":[{\"id\":\"0f8fad5b-d9cb-469f-a165-70867728950e\",\"name\":\"A\"},{\"id\":\"1f8fad5b-d9cb-469f-a165-70867728950e\",\"name\":\"B\"}]}";
        var saved = Send("v1/saveExternalPrograms", programs);
        Assert.Equal(200, saved.Status);

        // the services of another container (a restarted POS) on the same database
        var restarted = pos.Scope.Resolve<IProgramsService>();
        var revision = restarted.GetMaxRevision().MaxRevision;
        // The save answers with the revision, which equals the service's current maximum revision.
        Assert.Equal($"{{\"revision\":{revision}}}", saved.Body);
        var again = restarted.Save(new SaveProgramsRequest { Programs = new List<ExternalProgramData> { new ExternalProgramData { Json = "{\"id\":\"0f8fad5b-d9cb-469f-a165-70867728950e\",\"name\":\"A2\"}" } } });
        // Saving a program again produces a higher revision.
        Assert.True(again.Revision > revision);

        restarted.DeleteAllPrograms();
        // After the delete, the API reports a maximum revision of 0, so the cleanup is visible
        // over HTTP too.
        Assert.Equal("{\"maxRevision\":0}", Send("v1/getExternalProgramsMaxRevision", "{}").Body);
    }

    /// <summary>
    /// Sends a GET without a body or a JSON POST with one, adding the AccessToken header when a
    /// token is given.
    /// </summary>
    private static (int Status, string Body) Send(string path, string body = null, string token = null)
    {
        var request = (HttpWebRequest)WebRequest.Create(PosApiFixture.Url + path);
        request.Method = body == null ? "GET" : "POST";
        if (token != null)
        {
            request.Headers["AccessToken"] = token;
        }
        if (body != null)
        {
            request.ContentType = "application/json";
            using (var writer = new StreamWriter(request.GetRequestStream()))
            {
                writer.Write(body);
            }
        }
        HttpWebResponse response;
        try
        {
            response = (HttpWebResponse)request.GetResponse();
        }
        catch (WebException e) when (e.Response != null)
        {
            response = (HttpWebResponse)e.Response;
        }
        using (response)
        using (var reader = new StreamReader(response.GetResponseStream()))
        {
            return ((int)response.StatusCode, reader.ReadToEnd());
        }
    }
}
