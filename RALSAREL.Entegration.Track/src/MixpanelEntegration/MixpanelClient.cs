/*
 * Posts request bodies to the tracking service over one static HttpClient with a 10-second timeout
 * and reduces each outcome to a bool. Post and PostAndGetResponse both wrap PostAsync and log any
 * exception, such as a timeout. Only PostAndGetResponse lets the caller await the result, and it
 * returns false on an exception.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using RALSAREL.Common.Objects.Logs;

namespace RALSAREL.Entegration.Track.MixpanelEntegration
{
    public class MixpanelClient
    {
        private static readonly HttpClient HttpClient = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
        private static readonly RalsarelLogger Log = RalsarelLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Because this is async void, callers cannot await it, and exceptions must be caught here
        /// since none can reach the caller.
        /// </summary>
        public async void Post(string url, string formData)
        {
            try
            {
                await PostAsync(url, formData);
            }
            catch (Exception e)
            {
                Log.Error("{0}'a yapılan istek başarısız oldu.", url, e);
            }
        }

        public async Task<bool> PostAndGetResponse(string url, string formData)
        {
            try
            {
                return await PostAsync(url, formData);
            }
            catch (Exception e)
            {
                Log.Error("{0}'a yapılan istek başarısız oldu.", url, e);
                return false;
            }
        }

        private async Task<bool> PostAsync(string url, string formData)
        {
            // Splits at the first '=' only. For data={"a":"x=y"} the separator is 4, which gives
            // the form field data with the whole JSON as its value, and FormUrlEncodedContent then
            // URL-encodes it. A string with no '=' is sent as it is.
            var separator = formData.IndexOf('=');
            HttpContent content = separator < 0
                ? new StringContent(formData, Encoding.UTF8, "application/x-www-form-urlencoded")
                : new FormUrlEncodedContent(new[] { new KeyValuePair<string, string>(formData.Substring(0, separator), formData.Substring(separator + 1)) });
            var res = await HttpClient.PostAsync(url, content).ConfigureAwait(false);

            if (!CheckResponseStatus(res)) return false;

            var result = await res.Content.ReadAsStringAsync().ConfigureAwait(false);

            // A response with status OK whose body equals FailCode ("0") still counts as a
            // failure.
            if (result.Equals(Model.Constants.KeyConstants.FailCode))
            {
                Log.Error("{0}'a yapılan istek başarısız oldu.", url);
                return false;
            }

            return true;
        }

        public bool CheckResponseStatus(HttpResponseMessage response)
        {
            switch (response.StatusCode)
            {
                case HttpStatusCode.OK:
                    return true;
                case HttpStatusCode.Unauthorized:
                case HttpStatusCode.Forbidden:
                    Log.Error("Mixpanel servisine erişim sağlanamadı. Hata: {0}", response.StatusCode.ToString());
                    return false;
                default:
                    return false;
            }
        }
    }
}
