/*
 * Synchronous JSON client of Main's POS API: each public method names a path and delegates to
 * Send. Send resolves the path against SyncUriHolder's base address, serializes the body and
 * blocks on the response. A 503 answer becomes a maintenance exception and any other failure
 * status a processing exception.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Text;
using midaRex.Pos.Synchronization.Helpers;
using Newtonsoft.Json;
using Quarimex.Server.Contracts.Data.Synchronize.MainToPos;
using Quarimex.Server.Contracts.Data.Synchronize.PosToMain;
using Quarimex.Server.Contracts.Data.Synchronize.ServerCommands;

namespace midaRex.Pos.Synchronization.Clients
{
    /// <summary>
    /// HTTP client of the Main server's POS exchange API (JSON), at the address SyncUriHolder holds.
    /// </summary>
    public class SyncClient : IDisposable
    {
        private readonly HttpClient httpClient;

        public SyncClient(TimeSpan timeout)
        {
            // One HttpClient serves every call; the timeout applies to each request.
            httpClient = new HttpClient { Timeout = timeout };
        }

        /// <summary>
        /// A GET with no body; Send sets no content when the body is null.
        /// </summary>
        public DateTime GetTime() => Send<DateTime>(HttpMethod.Get, "api/pos/time", null);

        public SyncResponse Synchronize(SyncRequest request) => Send<SyncResponse>(HttpMethod.Post, "api/pos/sync", request);

        public List<ServerCommand> GetCommands(CommandsRequest request) => Send<List<ServerCommand>>(HttpMethod.Post, "api/pos/commands", request);

        /// <summary>
        /// The answer is deserialized as object and then dropped.
        /// </summary>
        public void SendCommandsResponse(CommandsRequest request) => Send<object>(HttpMethod.Post, "api/pos/commandsResponse", request);

        /// <summary>
        /// A front API request processed by Main (loyalty programs are applied there); Main's answer.
        /// </summary>
        public T ProcessOnMain<T>(string method, object request) => Send<T>(HttpMethod.Post, "api/pos/front/" + method, request);

        /// <summary>
        /// The base address is read on each call, so a changed POS setting applies to the next
        /// request.
        /// </summary>
        private T Send<T>(HttpMethod method, string path, object body)
        {
            // When no Main host is set, BaseUri is null and the call fails before any network use.
            var baseUri = SyncUriHolder.Instance.BaseUri ?? throw new InvalidOperationException("Main server address is not set: POS settings are absent.");
            // Resolved relatively: when the base path does not end with "/", its last segment is
            // replaced by the path.
            var message = new HttpRequestMessage(method, new Uri(baseUri, path));
            if (body != null)
            {
                message.Content = new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json");
            }
            // Blocks the calling thread until the answer comes.
            using (var response = httpClient.SendAsync(message).GetAwaiter().GetResult())
            {
                // The body is read before the status checks, so error messages quote Main's text.
                var text = response.Content.ReadAsStringAsync().GetAwaiter().GetResult();
                // The 503 check comes first, so maintenance is told apart from other failing
                // statuses.
                if (response.StatusCode == HttpStatusCode.ServiceUnavailable)
                {
                    throw new MaintenanceOnServerException(text);
                }
                if (!response.IsSuccessStatusCode)
                {
                    throw new ProcessRequestOnMainException($"Main answered {(int)response.StatusCode} to {path}: {text}");
                }
                return JsonConvert.DeserializeObject<T>(text);
            }
        }

        public void Dispose() => httpClient.Dispose();
    }
}
