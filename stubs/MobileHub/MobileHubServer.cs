// Stands in for the mobile relay hub (an ASP.NET SignalR 2 server between the mobile application and
// the pharmacy), which can't be had here. Speaks the part of the SignalR 2 HTTP protocol that the
// Microsoft.AspNet.SignalR.Client 2.4.2 client uses: negotiate (no WebSockets), connect/reconnect over
// serverSentEvents or longPolling, poll, start, send, ping and abort. Calls the pharmacy's hub
// functions on the connected client and keeps every SetRequestData answer it receives.
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace MobileHub
{
    /// <summary>
    /// Serves SignalR 2 requests on one HttpListener, handling each request on its own task by
    /// dispatching on the last path segment. Send queues hub calls in a shared outbox, which poll
    /// or the server-sent event stream drain in batches. SetRequestData calls from the client land
    /// in a dictionary that WaitAnswer checks every 50 ms. WaitConnected returns once start has
    /// been called.
    /// </summary>
    public class MobileHubServer : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly BlockingCollection<JObject> outbox = new BlockingCollection<JObject>();
        private readonly ConcurrentDictionary<string, JToken> answers = new ConcurrentDictionary<string, JToken>();
        private readonly ManualResetEventSlim started = new ManualResetEventSlim();
        private string hubName = "MobileHub";
        private int messageId;

        /// <summary>Raised with (requestGuid, response) for every SetRequestData call of the client.</summary>
        public event Action<string, JToken> AnswerReceived;

        public MobileHubServer(string url)
        {
            listener.Prefixes.Add(url.EndsWith("/") ? url : url + "/");
        }

        public void Start()
        {
            listener.Start();
            Task.Run(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext context;
                    try { context = listener.GetContext(); }
                    catch (Exception) { return; }
                    Task.Run(() => Handle(context));
                }
            });
        }

        /// <summary>Waits until a client has connected and called start.</summary>
        public bool WaitConnected(TimeSpan timeout)
        {
            return started.Wait(timeout);
        }

        /// <summary>Calls a hub function on the client with a new request guid as first argument; returns the guid.</summary>
        public string Send(string method, params object[] args)
        {
            var guid = Guid.NewGuid().ToString();
            var arguments = new JArray(guid);
            foreach (var arg in args)
                arguments.Add(arg == null ? JValue.CreateNull() : JToken.FromObject(arg));
            outbox.Add(new JObject { ["H"] = hubName, ["M"] = method, ["A"] = arguments });
            return guid;
        }

        /// <summary>The response the client sent for the request, or null when none came within the timeout.</summary>
        public JToken WaitAnswer(string requestGuid, TimeSpan timeout)
        {
            var end = DateTime.UtcNow + timeout;
            JToken answer;
            while (!answers.TryGetValue(requestGuid, out answer) && DateTime.UtcNow < end)
                Thread.Sleep(50);
            return answer;
        }

        private void Handle(HttpListenerContext context)
        {
            try
            {
                var request = context.Request;
                var path = request.Url.AbsolutePath.TrimEnd('/');
                var action = path.Substring(path.LastIndexOf('/') + 1);
                var transport = request.QueryString["transport"];
                // No request's connection token or message cursor is checked in this stub, and
                // every connection draws from the one outbox; a SignalR server rejects an unknown
                // token and, on reconnect or poll, replays the messages after the given cursor.
                switch (action)
                {
                    case "negotiate":
                        Reply(context, new JObject
                        {
                            ["Url"] = path.Substring(0, path.Length - action.Length - 1),
                            ["ConnectionToken"] = Guid.NewGuid().ToString(),
                            ["ConnectionId"] = Guid.NewGuid().ToString(),
                            ["KeepAliveTimeout"] = 20.0,
                            ["DisconnectTimeout"] = 30.0,
                            ["ConnectionTimeout"] = 110.0,
                            ["TryWebSockets"] = false,
                            ["ProtocolVersion"] = request.QueryString["clientProtocol"] ?? "1.5",
                            ["TransportConnectTimeout"] = 5.0,
                            ["LongPollDelay"] = 0.0
                        });
                        break;
                    case "connect":
                    case "reconnect":
                        var hubs = JArray.Parse(request.QueryString["connectionData"] ?? "[]");
                        if (hubs.Count > 0)
                            hubName = (string)hubs[0]["Name"] ?? hubName;
                        if (transport == "serverSentEvents")
                            ServerSentEvents(context, action == "connect");
                        else if (transport == "longPolling")
                            Reply(context, Message(action == "connect" ? 1 : (int?)null, new JObject[0]));
                        else
                            Reply(context, null, 400);
                        break;
                    case "poll":
                        var batch = Take(TimeSpan.FromSeconds(5));
                        Reply(context, Message(null, batch));
                        break;
                    case "start":
                        Reply(context, new JObject { ["Response"] = "started" });
                        started.Set();
                        break;
                    case "ping":
                        Reply(context, new JObject { ["Response"] = "pong" });
                        break;
                    case "send":
                        string body;
                        using (var reader = new StreamReader(request.InputStream, Encoding.UTF8))
                            body = reader.ReadToEnd();
                        var invocation = JObject.Parse(FormValue(body, "data"));
                        Reply(context, Invoke(invocation));
                        break;
                    case "abort":
                        // Abort only clears the start flag in this stub, so an open event stream
                        // keeps running, whereas a SignalR server ends the connection.
                        started.Reset();
                        Reply(context, null);
                        break;
                    default:
                        Reply(context, null, 404);
                        break;
                }
            }
            catch (Exception ex)
            {
                if (listener.IsListening)
                    Console.Error.WriteLine("MobileHub: " + ex.Message);
                try { context.Response.Abort(); } catch (Exception) { }
            }
        }

        /// <summary>A hub method the client calls; the hub knows only SetRequestData.</summary>
        private JObject Invoke(JObject invocation)
        {
            var result = new JObject { ["I"] = invocation["I"] };
            if (string.Equals((string)invocation["M"], "SetRequestData", StringComparison.OrdinalIgnoreCase))
            {
                var args = (JArray)invocation["A"];
                var guid = (string)args[0];
                answers[guid] = args[1];
                var handler = AnswerReceived;
                if (handler != null)
                    handler(guid, args[1]);
            }
            else
                result["E"] = "'" + invocation["M"] + "' method could not be resolved.";
            return result;
        }

        private void ServerSentEvents(HttpListenerContext context, bool initialize)
        {
            var response = context.Response;
            response.ContentType = "text/event-stream";
            response.SendChunked = true;
            var output = response.OutputStream;
            Action<string> write = data =>
            {
                var bytes = Encoding.UTF8.GetBytes("data: " + data + "\n\n");
                output.Write(bytes, 0, bytes.Length);
                output.Flush();
            };
            write("initialized");
            if (initialize)
                write(Message(1, new JObject[0]).ToString(Formatting.None));
            while (listener.IsListening)
            {
                var batch = Take(TimeSpan.FromSeconds(10));
                write(batch.Length == 0 ? "{}" : Message(null, batch).ToString(Formatting.None));
            }
        }

        private JObject[] Take(TimeSpan wait)
        {
            var batch = new List<JObject>();
            JObject item;
            if (outbox.TryTake(out item, wait))
            {
                batch.Add(item);
                while (outbox.TryTake(out item))
                    batch.Add(item);
            }
            return batch.ToArray();
        }

        private JObject Message(int? initialize, JObject[] invocations)
        {
            var message = new JObject { ["C"] = "d-" + Interlocked.Increment(ref messageId) };
            if (initialize.HasValue)
                message["S"] = initialize.Value;
            message["M"] = new JArray(invocations.Cast<object>().ToArray());
            return message;
        }

        /// <summary>
        /// A field of a form-encoded body (System.Web's HttpUtility would switch Mono's configuration
        /// to the web one for the whole process).
        /// </summary>
        private static string FormValue(string body, string name)
        {
            foreach (var pair in body.Split('&'))
            {
                int i = pair.IndexOf('=');
                if (i > 0 && Uri.UnescapeDataString(pair.Substring(0, i)) == name)
                    return Uri.UnescapeDataString(pair.Substring(i + 1).Replace('+', ' '));
            }
            return null;
        }

        private static void Reply(HttpListenerContext context, JObject body, int status = 200)
        {
            var bytes = body == null ? new byte[0] : Encoding.UTF8.GetBytes(body.ToString(Formatting.None));
            context.Response.StatusCode = status;
            context.Response.ContentType = "application/json; charset=UTF-8";
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        public void Dispose()
        {
            if (listener.IsListening)
                listener.Stop();
            listener.Close();
        }
    }
}
