using System;
using System.Configuration;
using System.Net;

namespace RALSAREL.Presentation.Starter.Helper
{
    public static class NetworkHelper
    {
        /// <summary>
        /// True when the address in the appSetting InternetCheckUrl answers within five seconds.
        /// </summary>
        public static bool CheckForInternetConnection()
        {
            string url = ConfigurationManager.AppSettings["InternetCheckUrl"];
            if (string.IsNullOrEmpty(url))
                return false;
            try
            {
                var request = (HttpWebRequest)WebRequest.Create(url);
                request.Timeout = 5000;
                request.KeepAlive = false;
                // Under Mono a request made on the starter's window thread times out although the
                // server answers, so the request runs on a pool thread and is waited for here.
                using (System.Threading.Tasks.Task.Run(() => request.GetResponse()).GetAwaiter().GetResult())
                {
                    return true;
                }
            }
            catch (WebException ex) when (ex.Response != null)
            {
                ex.Response.Dispose();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
