// Stands in for the RX portal's licence service (the "RxPortalApiLinki" appSetting), which can't
// be had here. Usage: LicenceServerStub.exe PORT [LOGFILE]
// Listens on http://127.0.0.1:PORT/ and refuses every call that RxAppRestHelper makes
// (api/user/check, api/licence/info, api/user/register): 401 with the reason as text, which the
// client raises as UnauthorizedRestServiceException. It grants nothing. Any other GET (the starter's
// internet check) gets 200. Each request is appended to LOGFILE: method, path and body.
using System;
using System.IO;
using System.Net;
using System.Text;

namespace LicenceServerStub
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: LicenceServerStub PORT [LOGFILE]");
                return 2;
            }

            var listener = new HttpListener();
            listener.Prefixes.Add($"http://127.0.0.1:{args[0]}/");
            listener.Start();
            Console.WriteLine($"Licence server stand-in listening on 127.0.0.1:{args[0]} (refuses every licence call)");

            while (true)
            {
                var context = listener.GetContext();
                string body;
                using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                {
                    body = reader.ReadToEnd();
                }

                string path = context.Request.Url.AbsolutePath;
                if (args.Length > 1)
                {
                    lock (listener)
                    {
                        File.AppendAllText(args[1], context.Request.HttpMethod + " " + path + "\t" + body.Replace("\r", "").Replace("\n", " ") + Environment.NewLine, new UTF8Encoding(false));
                    }
                }

                string answer;
                if (context.Request.HttpMethod == "POST" || path.StartsWith("/api/", StringComparison.OrdinalIgnoreCase))
                {
                    context.Response.StatusCode = 401;
                    answer = "Lisans doğrulanamadı.";
                }
                else
                {
                    context.Response.StatusCode = 200;
                    answer = "OK";
                }

                var bytes = Encoding.UTF8.GetBytes(answer);
                context.Response.ContentType = "text/plain; charset=utf-8";
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }
    }
}
