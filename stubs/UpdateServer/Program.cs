// Stands in for the RALSAREL update server (the "UpdateServiceUrl" appSetting), which can't be had.
// Usage: UpdateServer.exe PORT FOLDER [MAILFILE]
// FOLDER holds the updates as the server hands them out:
//   schema/VERSION.upd   database schema scripts, data/VERSION.upd   database data scripts,
//   both already encrypted with EncryptBuilder.EncryptText (the hex text the updaters decrypt);
//   runtime/VERSION.zip  runtime packages (zip archives extracted over the program folder);
//   announcements/announcements.json  the announcements: [{"AnnouncementId","AnnouncementType",
//   "AnnouncementUrl" (a page of announcements/ or an absolute address),"AnnouncementDate","ShowType","ExternalUrl"}].
// Listens on http://127.0.0.1:PORT/ and answers, under any path prefix (e.g. /update/):
//   GET .../schema?version=V   {"DatabaseUpdateUrls":[{"UpdateVersion","UpdateUrl"},...]} newer than V, oldest first
//   GET .../data?version=V     the same for the data scripts
//   GET .../runtime?version=V  {"RuntimeUpdateVersion","RuntimeUpdateUrl"} of the newest package newer than V, or {}
//   GET .../files/KIND/NAME    the file itself
//   GET .../announcements?version=V&licence=L&lastDate=D  {"AnnouncementList":[...]} dated after D, oldest first
//   POST .../mail {eposta,fileName,content,subject,body}, POST .../mail/system {eposta,type}: the mail relay;
//   appends each mail as a JSON line to MAILFILE (default mails.log): the address, subject, body and
//   attachment name and size, or the system mail's type; answers true, false for an address without "@".
// UpdateServer.exe encrypt SCRIPT.sql OUT.upd RALSAREL.dll  writes SCRIPT.sql encrypted with the
// library's EncryptBuilder (loaded from RALSAREL.dll) as an update script file.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Web.Script.Serialization;

namespace UpdateServer
{
    public static class Program
    {
        private static readonly JavaScriptSerializer Json = new JavaScriptSerializer { MaxJsonLength = int.MaxValue };

        public static int Main(string[] args)
        {
            if (args.Length == 4 && args[0] == "encrypt")
            {
                var builder = Assembly.LoadFrom(args[3]).GetType("RALSAREL.Common.Helpers.Encryption.EncryptBuilder", true);
                var text = (string)builder.GetMethod("EncryptText").Invoke(null, new object[] { File.ReadAllText(args[1], Encoding.UTF8) });
                File.WriteAllText(args[2], text, Encoding.ASCII);
                return 0;
            }

            if (args.Length < 2)
            {
                Console.Error.WriteLine("usage: UpdateServer PORT FOLDER | UpdateServer encrypt SCRIPT.sql OUT.upd RALSAREL.dll");
                return 2;
            }

            string folder = Path.GetFullPath(args[1]);
            _mailFile = args.Length > 2 ? args[2] : "mails.log";
            var listener = new HttpListener();
            listener.Prefixes.Add($"http://127.0.0.1:{args[0]}/");
            listener.Start();
            Console.WriteLine($"Update server stand-in listening on 127.0.0.1:{args[0]}, serving {folder}");

            while (true)
            {
                var context = listener.GetContext();
                try
                {
                    Answer(context, folder);
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine(ex.Message);
                    context.Response.StatusCode = 500;
                }
                context.Response.Close();
            }
        }

        private static void Answer(HttpListenerContext context, string folder)
        {
            var url = context.Request.Url;
            string path = url.AbsolutePath;
            Console.WriteLine(context.Request.HttpMethod + " " + url.PathAndQuery);

            int files = path.IndexOf("/files/", StringComparison.Ordinal);
            if (files >= 0)
            {
                string file = Path.GetFullPath(Path.Combine(folder, Uri.UnescapeDataString(path.Substring(files + 7))));
                if (!file.StartsWith(folder + Path.DirectorySeparatorChar) || !File.Exists(file))
                {
                    context.Response.StatusCode = 404;
                    return;
                }
                Write(context, File.ReadAllBytes(file), "application/octet-stream");
                return;
            }

            string kind = path.TrimEnd('/').Split('/').Last();
            string baseUrl = url.GetLeftPart(UriPartial.Authority) + path.Substring(0, path.TrimEnd('/').Length - kind.Length) + "files/" + kind + "/";
            Version from = ParseVersion(context.Request.QueryString["version"]) ?? new Version(0, 0);
            object answer;
            if (context.Request.HttpMethod == "POST" && (kind == "mail" || path.TrimEnd('/').EndsWith("/mail/system")))
            {
                answer = Mail(context);
            }
            else if (kind == "announcements")
            {
                answer = new Dictionary<string, object> { ["AnnouncementList"] = Announcements(folder, baseUrl, context.Request.QueryString["lastDate"]) };
            }
            else if (kind == "schema" || kind == "data")
            {
                answer = new Dictionary<string, object>
                {
                    ["DatabaseUpdateUrls"] = Newer(folder, kind, ".upd", from)
                        .Select(u => new Dictionary<string, object> { ["UpdateVersion"] = u.Item1.ToString(), ["UpdateUrl"] = baseUrl + u.Item2 })
                        .ToArray()
                };
            }
            else if (kind == "runtime")
            {
                var newest = Newer(folder, kind, ".zip", from).LastOrDefault();
                answer = newest == null ? new Dictionary<string, object>() : new Dictionary<string, object>
                {
                    ["RuntimeUpdateVersion"] = newest.Item1.ToString(),
                    ["RuntimeUpdateUrl"] = baseUrl + newest.Item2
                };
            }
            else
            {
                context.Response.StatusCode = 404;
                return;
            }
            Write(context, Encoding.UTF8.GetBytes(Json.Serialize(answer)), "application/json; charset=utf-8");
        }

        private static string _mailFile;

        /// <summary>Records the mail sent to the relay in the mail file; false for an address without "@".</summary>
        private static bool Mail(HttpListenerContext context)
        {
            Dictionary<string, object> mail;
            using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                mail = Json.Deserialize<Dictionary<string, object>>(reader.ReadToEnd());
            if (!(mail.TryGetValue("eposta", out var eposta) && Convert.ToString(eposta).Contains("@")))
                return false;
            if (mail.TryGetValue("content", out var content))
            {
                mail.Remove("content");
                mail["size"] = content == null ? 0 : Convert.FromBase64String((string)content).Length;
            }
            File.AppendAllText(_mailFile, Json.Serialize(mail) + Environment.NewLine, new UTF8Encoding(false));
            return true;
        }

        /// <summary>The announcements of FOLDER/announcements/announcements.json dated after LASTDATE, oldest first.</summary>
        private static object[] Announcements(string folder, string baseUrl, string lastDate)
        {
            string file = Path.Combine(folder, "announcements", "announcements.json");
            if (!File.Exists(file))
                return new object[0];
            DateTime after = DateTime.TryParse(lastDate, CultureInfo.InvariantCulture, DateTimeStyles.None, out var date) ? date : DateTime.MinValue;
            return Json.Deserialize<List<Dictionary<string, object>>>(File.ReadAllText(file, Encoding.UTF8))
                .Select(a => new { a, date = DateTime.Parse(Convert.ToString(a["AnnouncementDate"]), CultureInfo.InvariantCulture) })
                .Where(a => a.date > after)
                .OrderBy(a => a.date)
                .Select(a => new Dictionary<string, object>(a.a)
                {
                    ["AnnouncementUrl"] = Uri.IsWellFormedUriString(Convert.ToString(a.a["AnnouncementUrl"]), UriKind.Absolute) ? a.a["AnnouncementUrl"] : baseUrl + a.a["AnnouncementUrl"],
                    ["AnnouncementDate"] = a.date.ToString("s")
                })
                .ToArray();
        }

        /// <summary>The files of FOLDER/KIND named VERSION+EXT whose version is above FROM, oldest first.</summary>
        private static List<Tuple<Version, string>> Newer(string folder, string kind, string ext, Version from)
        {
            string dir = Path.Combine(folder, kind);
            if (!Directory.Exists(dir))
                return new List<Tuple<Version, string>>();
            return Directory.GetFiles(dir, "*" + ext)
                .Select(f => Tuple.Create(ParseVersion(Path.GetFileNameWithoutExtension(f)), Path.GetFileName(f)))
                .Where(t => t.Item1 != null && t.Item1 > from)
                .OrderBy(t => t.Item1)
                .ToList();
        }

        private static Version ParseVersion(string text)
        {
            return Version.TryParse(text, out var version) ? version : null;
        }

        private static void Write(HttpListenerContext context, byte[] body, string contentType)
        {
            context.Response.StatusCode = 200;
            context.Response.ContentType = contentType;
            context.Response.ContentLength64 = body.Length;
            context.Response.OutputStream.Write(body, 0, body.Length);
        }
    }
}
