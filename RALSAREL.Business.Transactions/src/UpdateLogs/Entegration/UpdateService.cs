// The client of the update server (HTTP/JSON) whose address is the "UpdateServiceUrl" appSetting:
// the database and runtime updates newer than a version, the announcements, and the e-mail relay.
// The starter's updaters (DBDataUpdater, DBSchemaUpdater, RuntimeUpdater) use DatabaseUpdateUrl,
// DatabaseUpdateUrlList, RuntimeUpdateUrls and UpdateServiceClient from here.
namespace RALSAREL.Entegration.UpdateServiceEntegration
{
}

namespace RALSAREL.Entegration.UpdateServiceEntegration.UpdateService
{
    using Newtonsoft.Json;
    using System;
    using System.Configuration;
    using System.Net;
    using System.Text;

    public class DatabaseUpdateUrl
    {
        /// <summary>
        /// Both values are kept as the server sends them. Nothing here parses or compares versions.
        /// </summary>
        public string UpdateVersion { get; set; }
        public string UpdateUrl { get; set; }
    }

    public class DatabaseUpdateUrlList
    {
        /// <summary>
        /// Can be null when the reply's JSON lacks the array. CheckDbUpdate tests both null and
        /// length for this reason.
        /// </summary>
        public DatabaseUpdateUrl[] DatabaseUpdateUrls { get; set; }
    }

    public class RuntimeUpdateUrls
    {
        public string RuntimeUpdateVersion { get; set; }
        public string RuntimeUpdateUrl { get; set; }
    }

    public class Announcement
    {
        public int AnnouncementId { get; set; }
        public int AnnouncementType { get; set; }
        public string AnnouncementUrl { get; set; }
        public DateTime AnnouncementDate { get; set; }
        public string ShowType { get; set; }
        public string ExternalUrl { get; set; }
    }

    public class AnnouncementResult
    {
        public Announcement[] AnnouncementList { get; set; }
    }

    public class UpdateServiceClient
    {
        /// <summary>
        /// Read anew on every access. A missing setting gives "". Trailing slashes are trimmed so
        /// that Get and Post join exactly one "/". For example, a setting ending "/api/" with path
        /// schema?version=… gives ".../api/schema?version=…".
        /// </summary>
        public static string BaseUrl => (ConfigurationManager.AppSettings["UpdateServiceUrl"] ?? "").TrimEnd('/');

        /// <summary>
        /// A null version is sent as an empty value. The version is escaped, so characters such as
        /// "&amp;" cannot split the query.
        /// </summary>
        public DatabaseUpdateUrlList GetSchemaUpdates(string schemaVersion, bool kibris = false) =>
            Get<DatabaseUpdateUrlList>("schema?version=" + Uri.EscapeDataString(schemaVersion ?? "") + Kibris(kibris));

        public DatabaseUpdateUrlList GetDataUpdates(string dbVersion, bool kibris = false) =>
            Get<DatabaseUpdateUrlList>("data?version=" + Uri.EscapeDataString(dbVersion ?? "") + Kibris(kibris));

        /// <summary>The runtime package newer than runtimeVersion, or null when there is none.</summary>
        public RuntimeUpdateUrls GetRuntimeUpdate(string runtimeVersion, bool kibris = false)
        {
            // Json.NET yields null for a body of "null". Both that case and an empty
            // RuntimeUpdateUrl come back as null, which is how CheckRtUpdate detects "no update".
            var result = Get<RuntimeUpdateUrls>("runtime?version=" + Uri.EscapeDataString(runtimeVersion ?? "") + Kibris(kibris));
            return string.IsNullOrEmpty(result?.RuntimeUpdateUrl) ? null : result;
        }

        /// <summary>
        /// The "s" format writes the date as yyyy-MM-ddTHH:mm:ss with no offset. Escaping turns
        /// each ":" into %3A.
        /// </summary>
        public AnnouncementResult GetAnnouncements(string runtimeVersion, string licenceKey, DateTime lastDate, bool kibris) =>
            Get<AnnouncementResult>("announcements?version=" + Uri.EscapeDataString(runtimeVersion ?? "") + "&licence=" + Uri.EscapeDataString(licenceKey ?? "")
                + "&lastDate=" + Uri.EscapeDataString(lastDate.ToString("s")) + Kibris(kibris));

        /// <summary>Sends the file (a path on this machine) by the server's mail relay.</summary>
        public bool EPostaGonder(string eposta, string file, string subject, string body)
        {
            // The whole file is read into memory and base64-encoded. A null or empty path sends
            // content null with fileName "". A path that does not exist makes ReadAllBytes throw
            // before anything is sent.
            var content = string.IsNullOrEmpty(file) ? null : Convert.ToBase64String(System.IO.File.ReadAllBytes(file));
            // The reply body must be JSON true or false. Any other body makes
            // DeserializeObject<bool> throw.
            return Post<bool>("mail", new { eposta, fileName = System.IO.Path.GetFileName(file ?? ""), content, subject, body });
        }

        public bool SistemEPostaGonder(string eposta, int type) => Post<bool>("mail/system", new { eposta, type });

        /// <summary>
        /// The fragment starts with "&amp;", so it relies on every path already containing "?".
        /// Each caller here builds its path with "?version=" first.
        /// </summary>
        private static string Kibris(bool kibris) => kibris ? "&kibris=true" : "";

        private T Get<T>(string path)
        {
            // A new WebClient is created and disposed for each call. DownloadString throws
            // WebException on an error status, and nothing in this class catches it.
            using (var client = new WebClient { Encoding = Encoding.UTF8 })
            {
                return JsonConvert.DeserializeObject<T>(client.DownloadString(BaseUrl + "/" + path));
            }
        }

        private T Post<T>(string path, object body)
        {
            using (var client = new WebClient { Encoding = Encoding.UTF8 })
            {
                client.Headers[HttpRequestHeader.ContentType] = "application/json";
                // The body is sent as UTF-8 JSON with the content type set explicitly, and the
                // reply is deserialized into T.
                return JsonConvert.DeserializeObject<T>(client.UploadString(BaseUrl + "/" + path, "POST", JsonConvert.SerializeObject(body)));
            }
        }
    }

    /// <summary>The mail relay of the update server, under the name the report transactions use.</summary>
    public class RalsarelServiceClient : UpdateServiceClient
    {
    }
}

namespace RALSAREL.Entegration.UserServiceEntegration
{
    using RALSAREL.Entegration.UpdateServiceEntegration.UpdateService;
    using System;

    public static class CheckUpdates
    {
        /// <summary>
        /// True only when GetRuntimeUpdate returned an entry with a non-empty RuntimeUpdateUrl.
        /// </summary>
        public static bool CheckRtUpdate(string runtimeVersion, bool kibris)
        {
            return new UpdateServiceClient().GetRuntimeUpdate(runtimeVersion, kibris) != null;
        }

        public static bool CheckDbUpdate(string dbVersion, bool kibris)
        {
            // updates is null when the reply was null or lacked DatabaseUpdateUrls. Both cases,
            // and an empty array, count as "no update".
            var updates = GetUpdates.GetDbUpdates(dbVersion, kibris);
            return updates != null && updates.Length > 0;
        }
    }

    public static class GetUpdates
    {
        public static DatabaseUpdateUrl[] GetDbUpdates(string dbVersion, bool kibris)
        {
            // The ?. operator turns a null reply into a null array instead of a
            // NullReferenceException.
            return new UpdateServiceClient().GetDataUpdates(dbVersion, kibris)?.DatabaseUpdateUrls;
        }
    }

    public static class GetAnnouncements
    {
        public static AnnouncementResult ServiceCall(string runtimeVersion, string licenceKey, DateTime lastDate, bool kibris)
        {
            // Never returns null. However, the substituted AnnouncementResult has a null
            // AnnouncementList, so callers still need to check the array.
            return new UpdateServiceClient().GetAnnouncements(runtimeVersion, licenceKey, lastDate, kibris) ?? new AnnouncementResult();
        }
    }
}
