using System;
using System.Configuration;
using System.Net;
using System.Text;
using Newtonsoft.Json;

namespace RALSAREL.Entegration.UpdateServiceEntegration.UpdateService
{
    /// <summary>One database update script: its version and where to download it.</summary>
    public class DatabaseUpdateUrl
    {
        public string UpdateVersion { get; set; }
        public string UpdateUrl { get; set; }
    }

    /// <summary>The database updates (schema or data) newer than a given version.</summary>
    public class DatabaseUpdateUrlList
    {
        public DatabaseUpdateUrl[] DatabaseUpdateUrls { get; set; }
    }

    /// <summary>The newest runtime (program files) package: its version and download address.</summary>
    public class RuntimeUpdateUrls
    {
        public string RuntimeUpdateVersion { get; set; }
        public string RuntimeUpdateUrl { get; set; }
    }

    /// <summary>
    /// Client of the update server whose address is the appSetting UpdateServiceUrl. It asks for
    /// the updates newer than the versions given, as JSON.
    /// </summary>
    public class UpdateServiceClient
    {
        public static string BaseUrl => (ConfigurationManager.AppSettings["UpdateServiceUrl"] ?? "").TrimEnd('/');

        public DatabaseUpdateUrlList GetSchemaUpdates(string schemaVersion) =>
            Get<DatabaseUpdateUrlList>("schema?version=" + Uri.EscapeDataString(schemaVersion ?? ""));

        public DatabaseUpdateUrlList GetDataUpdates(string dbVersion) =>
            Get<DatabaseUpdateUrlList>("data?version=" + Uri.EscapeDataString(dbVersion ?? ""));

        /// <summary>The runtime package newer than runtimeVersion, or null when there is none.</summary>
        public RuntimeUpdateUrls GetRuntimeUpdate(string runtimeVersion)
        {
            var result = Get<RuntimeUpdateUrls>("runtime?version=" + Uri.EscapeDataString(runtimeVersion ?? ""));
            return string.IsNullOrEmpty(result?.RuntimeUpdateUrl) ? null : result;
        }

        private T Get<T>(string path)
        {
            using (var client = new WebClient { Encoding = Encoding.UTF8 })
            {
                return JsonConvert.DeserializeObject<T>(client.DownloadString(BaseUrl + "/" + path));
            }
        }
    }
}
