// Stand-in for the cloud Main server (not rebuilt here): a plain console program on 127.0.0.1 that answers
// what the POS server sends it - time, synchronization, server commands, command answers, uploaded files.
// Front API requests (/api/pos/front/...) are logged to <data>/front.log and answered plainly from the request.
// Server commands to hand out come from <data>/commands.json (a JSON array, taken once) or POST /admin/commands;
// they are handed out one at a time, the oldest first, until the POS server sends its answer.
// While a file <data>/maintenance exists, Main is in its maintenance window: /api/pos/sync answers 503.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace MainServer
{
    public static class Program
    {
        private static readonly List<JObject> Queue = new List<JObject>();
        private static string dataDir;
        private static long syncRevision;
        private static long commandRevision;

        public static void Main(string[] args)
        {
            var port = args.Length > 0 ? args[0] : "8081";
            dataDir = args.Length > 1 ? args[1] : Path.Combine(Path.GetTempPath(), "mainserver");
            Directory.CreateDirectory(Path.Combine(dataDir, "uploads"));
            var listener = new HttpListener();
            listener.Prefixes.Add($"http://127.0.0.1:{port}/");
            listener.Start();
            Console.WriteLine($"Main stand-in on http://127.0.0.1:{port}/, data in {dataDir}");
            while (true)
            {
                var context = listener.GetContext();
                try
                {
                    Handle(context);
                }
                catch (Exception e)
                {
                    Console.WriteLine("Error: " + e);
                    Reply(context, 500, new { error = e.Message });
                }
            }
        }

        private static void Handle(HttpListenerContext context)
        {
            var request = context.Request;
            var path = request.Url.AbsolutePath.TrimEnd('/');
            var body = request.HttpMethod == "PUT" ? null : new StreamReader(request.InputStream, Encoding.UTF8).ReadToEnd();
            Console.WriteLine($"{DateTime.Now:HH:mm:ss} {request.HttpMethod} {path} {body}");

            if (path == "/api/pos/time")
            {
                Reply(context, 200, DateTime.UtcNow);
            }
            else if (path == "/api/pos/sync" && File.Exists(Path.Combine(dataDir, "maintenance")))
            {
                Reply(context, 503, "Maintenance window");
            }
            else if (path == "/api/pos/sync")
            {
                var sync = JObject.Parse(body);
                Append("sync.log", sync.ToString(Formatting.None));
                Reply(context, 200, new { Revision = ++syncRevision, OrganizationSettings = OrganizationSettings() });
            }
            else if (path == "/api/pos/commands")
            {
                Reply(context, 200, TakeCommands());
            }
            else if (path == "/api/pos/commandsResponse")
            {
                lock (Queue)
                {
                    if (Queue.Count > 0)
                    {
                        Queue.RemoveAt(0);
                    }
                }
                Append("answers.log", JObject.Parse(body).ToString(Formatting.None));
                Reply(context, 200, new { });
            }
            else if (path.StartsWith("/upload/") && request.HttpMethod == "PUT")
            {
                var file = Path.Combine(dataDir, "uploads", Path.GetFileName(path));
                using (var output = File.Create(file))
                {
                    request.InputStream.CopyTo(output);
                }
                Console.WriteLine("Stored " + file);
                Reply(context, 200, new { });
            }
            else if (path.StartsWith("/api/pos/front/"))
            {
                var operation = path.Substring("/api/pos/front/".Length);
                Append("front.log", operation + " " + body);
                Reply(context, 200, AnswerFront(operation, body));
            }
            else if (path == "/admin/commands" && request.HttpMethod == "POST")
            {
                Enqueue(JToken.Parse(body));
                Reply(context, 200, new { queued = Queue.Count });
            }
            else
            {
                Reply(context, 404, new { error = "unknown path " + path });
            }
        }

        // No loyalty program applies here: a combo costs the sum of the prices in the request, every other operation
        // answers with the request as it came (the order or guest unchanged).
        private static object AnswerFront(string operation, string body)
        {
            if (operation == "comboProductPrice" || operation == "comboPrice")
            {
                return JToken.Parse(body).SelectTokens("$..price").Sum(price => (decimal)price);
            }
            return new JRaw(body);
        }

        private static object OrganizationSettings()
        {
            var file = Path.Combine(dataDir, "organization.json");
            if (File.Exists(file))
            {
                return JObject.Parse(File.ReadAllText(file));
            }
            return new
            {
                Id = new Guid("7d9c1e2a-5b0e-4a7e-9a53-2f1f6e0c9b11"), Name = "Main stand-in organization", CultureName = "en-US", CurrencyIsoName = "USD",
                MinimumDenomination = 0.01m, DecimalPartLength = 2, GuestsCheckinMode = 1, PosSyncMode = 0, GuestCategoryMasksMode = 0,
                OrganizationTimeZoneId = "UTC", PatternOrganizationTimeZoneId = "UTC"
            };
        }

        private static List<JObject> TakeCommands()
        {
            lock (Queue)
            {
                var file = Path.Combine(dataDir, "commands.json");
                if (File.Exists(file))
                {
                    Enqueue(JToken.Parse(File.ReadAllText(file)));
                    File.Move(file, file + "." + DateTime.Now.Ticks + ".taken");
                }
                return Queue.Count == 0 ? new List<JObject>() : new List<JObject> { Queue[0] };
            }
        }

        private static void Enqueue(JToken token)
        {
            lock (Queue)
            {
                foreach (var command in token is JArray array ? (IEnumerable<JToken>)array : new[] { token })
                {
                    var obj = (JObject)command;
                    if (obj["CommandParametersJson"] is JObject parameters)
                    {
                        obj["CommandParametersJson"] = parameters.ToString(Formatting.None);
                    }
                    obj["Revision"] = ++commandRevision;
                    Queue.Add(obj);
                }
            }
        }

        private static void Append(string fileName, string line)
        {
            File.AppendAllText(Path.Combine(dataDir, fileName), line + Environment.NewLine);
        }

        private static void Reply(HttpListenerContext context, int status, object value)
        {
            var bytes = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(value));
            context.Response.StatusCode = status;
            context.Response.ContentType = "application/json";
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }
    }
}
