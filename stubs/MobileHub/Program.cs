// Stands in for the mobile relay hub (an ASP.NET SignalR 2 server), which can't be had here.
// Usage: MobileHub.exe URL REQUESTS.json ANSWERS.json [TIMEOUT_SECONDS]
// Serves the hub at URL (e.g. http://127.0.0.1:8089/), waits for the pharmacy's service to connect,
// calls the hub functions listed in REQUESTS.json ([{"method": "GetProductDetail", "args": [1]}, ...];
// each gets a new request guid as its first argument) and writes every SetRequestData answer to
// ANSWERS.json ([{"requestGuid": .., "method": .., "response": {..}}, ...]). Exits 0 once every request
// is answered, 1 on timeout (default 60 s).
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.IO;
using System.Linq;

namespace MobileHub
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 3)
            {
                Console.Error.WriteLine("usage: MobileHub URL REQUESTS.json ANSWERS.json [TIMEOUT_SECONDS]");
                return 2;
            }
            var requests = JArray.Parse(File.ReadAllText(args[1]));
            var deadline = DateTime.UtcNow.AddSeconds(args.Length > 3 ? int.Parse(args[3]) : 60);
            var answers = new JArray();
            using (var hub = new MobileHubServer(args[0]))
            {
                hub.Start();
                Console.WriteLine("MobileHub listening on " + args[0]);
                if (!hub.WaitConnected(deadline - DateTime.UtcNow))
                {
                    Console.Error.WriteLine("MobileHub: no client connected");
                    return 1;
                }
                var sent = requests.Select(r => new
                {
                    Method = (string)r["method"],
                    Guid = hub.Send((string)r["method"], ((JArray)r["args"] ?? new JArray()).Cast<object>().ToArray())
                }).ToList();
                foreach (var request in sent)
                {
                    var left = deadline - DateTime.UtcNow;
                    var response = hub.WaitAnswer(request.Guid, left > TimeSpan.Zero ? left : TimeSpan.Zero);
                    if (response != null)
                    {
                        answers.Add(new JObject { ["requestGuid"] = request.Guid, ["method"] = request.Method, ["response"] = response });
                        Console.WriteLine(request.Method + ": " + response["ResponseStatus"]);
                    }
                    else
                        Console.Error.WriteLine(request.Method + ": no answer");
                }
            }
            File.WriteAllText(args[2], answers.ToString(Formatting.Indented));
            return answers.Count == requests.Count ? 0 : 1;
        }
    }
}
