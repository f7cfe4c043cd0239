using System;
using System.Threading;
using jalneLio.Common.PC.Config;
using Microsoft.AspNetCore;
using Microsoft.AspNetCore.Hosting;
using Quarimex.Pos.Host.Web;

namespace Quarimex.Pos.Host.Tests;

/// <summary>
/// The POS server of PosServerFixture with its ASP.NET front API (Startup, as the program starts it) on port 17011.
/// </summary>
public sealed class PosApiFixture : IDisposable
{
    public const string Url = "http://127.0.0.1:17011/api/";
    private readonly IWebHost host;

    public PosApiFixture()
    {
        Pos = new PosServerFixture();
        // The port must match Url.
        host = WebHost.CreateDefaultBuilder().UseKestrel().UseUrls("http://127.0.0.1:17011").UseStartup<Startup>().Build();
        host.Start();
        // Waiting here keeps requests from reaching the API before Startup has finished.
        Startup.InitFinished.Wait();
        ConfigurationHelper.Configure(CancellationToken.None).Wait();
    }

    public PosServerFixture Pos { get; }

    public void Dispose()
    {
        // The host is stopped before the POS server it uses is disposed.
        host.StopAsync().Wait();
        host.Dispose();
        Pos.Dispose();
    }
}
