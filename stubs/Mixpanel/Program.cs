// Stands in for the Mixpanel tracking service (api.mixpanel.com), which can't be had here.
// Usage: MixpanelStub.exe PORT OUTFILE
// Listens on http://127.0.0.1:PORT/, answers every POST (track, engage) with "1" as Mixpanel
// does, and appends one line per request to OUTFILE: the path, a tab, and the JSON sent as the
// "data" form field.
using System;
using System.IO;
using System.Net;
using System.Text;

namespace MixpanelStub
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("usage: MixpanelStub PORT OUTFILE");
                return 2;
            }

            var listener = new HttpListener();
            listener.Prefixes.Add($"http://127.0.0.1:{args[0]}/");
            listener.Start();
            Console.WriteLine($"Mixpanel stand-in listening on 127.0.0.1:{args[0]}");

            while (true)
            {
                var context = listener.GetContext();
                string body;
                using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                {
                    body = reader.ReadToEnd();
                }

                // A form body is read as the service reads it: the "data" field ends at the next
                // '&', and '+' and %XX are decoded.
                var data = body;
                if (body.StartsWith("data="))
                {
                    data = body.Substring(5);
                    int end = data.IndexOf('&');
                    if (end >= 0) data = data.Substring(0, end);
                    data = Uri.UnescapeDataString(data.Replace('+', ' '));
                }

                lock (listener)
                {
                    File.AppendAllText(args[1], context.Request.Url.AbsolutePath + "\t" + data.Replace("\r", "").Replace("\n", " ") + Environment.NewLine, new UTF8Encoding(false));
                }

                var answer = Encoding.UTF8.GetBytes("1");
                context.Response.StatusCode = 200;
                context.Response.OutputStream.Write(answer, 0, answer.Length);
                context.Response.Close();
            }
        }
    }
}
