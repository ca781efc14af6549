using Newtonsoft.Json;
using RALSAREL.Common.Objects.BusinessMessages.BaseClasses;
using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Text;

namespace RALSAREL.Common.Helpers
{
    /// <summary>
    /// Sends one REST call and reads the JSON answer into T. The request body is sent as JSON, or
    /// as it is when it is already HttpContent (multipart uploads). Without a client a new one is
    /// made on the base address given to the constructor. A failed call throws when T is not a
    /// RestBaseResponse or the call is refused as unauthorised (401). Otherwise a failed call gives
    /// the answer its body reads as (the provider's warnings), with IsResponseSuccess false and
    /// ErrorMessage, or null when its body is no answer of T (none, not JSON, an error object of
    /// other members); an EmptyResponse, which carries nothing but the flags, always comes back.
    /// </summary>
    public class RestHelperGeneric<T>
    {
        private static readonly JsonSerializerSettings SerializerSettings = new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore };
        private static readonly JsonSerializerSettings FailedAnswerSettings = new JsonSerializerSettings { MissingMemberHandling = MissingMemberHandling.Error };
        private readonly string baseUrl;

        public RestHelperGeneric()
        {
        }

        public RestHelperGeneric(string baseUrl)
        {
            this.baseUrl = baseUrl;
        }

        public T CallPostEndpoint(string endpoint, RestBaseRequest requestBody, HttpClient client = null)
        {
            return CallEndpoint(endpoint, "POST", client, requestBody);
        }

        public T CallEndpoint(string endpoint, string method, HttpClient client = null, object requestBody = null)
        {
            using (HttpResponseMessage response = Send(endpoint, method, client, requestBody))
            {
                string body = response.Content == null ? null : response.Content.ReadAsStringAsync().Result;
                if (typeof(T) == typeof(string) && response.IsSuccessStatusCode)
                    return (T)(object)body;

                if (!typeof(RestBaseResponse).IsAssignableFrom(typeof(T)) || response.StatusCode == HttpStatusCode.Unauthorized)
                {
                    if (!response.IsSuccessStatusCode)
                        throw new HttpRequestException(ErrorText(response, body));
                    return string.IsNullOrWhiteSpace(body) ? default(T) : JsonConvert.DeserializeObject<T>(body);
                }

                T result = default(T);
                try
                {
                    if (!string.IsNullOrWhiteSpace(body))
                        result = JsonConvert.DeserializeObject<T>(body, response.IsSuccessStatusCode ? null : FailedAnswerSettings);
                }
                catch (JsonException) when (!response.IsSuccessStatusCode)
                {
                    // An error page that is not JSON, or an error object that is no answer of T, is no answer.
                }
                if (result == null && (response.IsSuccessStatusCode || typeof(T) == typeof(EmptyResponse)))
                    result = Activator.CreateInstance<T>();
                if (result == null)
                    return result;

                RestBaseResponse baseResponse = (RestBaseResponse)(object)result;
                baseResponse.IsResponseSuccess = response.IsSuccessStatusCode;
                if (!response.IsSuccessStatusCode)
                    baseResponse.ErrorMessage = ErrorText(response, body);
                return result;
            }
        }

        public string CallEndpointReadAsString(string endpoint, string method, HttpClient client = null, object requestBody = null)
        {
            using (HttpResponseMessage response = Send(endpoint, method, client, requestBody))
            {
                string body = response.Content == null ? null : response.Content.ReadAsStringAsync().Result;
                if (!response.IsSuccessStatusCode)
                    throw new HttpRequestException(ErrorText(response, body));
                return body;
            }
        }

        /// <summary>
        /// The body is copied into a MemoryStream, so the returned stream stays readable after the
        /// response is closed. The caller disposes it.
        /// </summary>
        public Stream CallEndpointReadAsStream(string endpoint, string method, HttpClient client = null, object requestBody = null)
        {
            using (HttpResponseMessage response = Send(endpoint, method, client, requestBody))
            {
                if (!response.IsSuccessStatusCode)
                    throw new HttpRequestException(ErrorText(response, response.Content?.ReadAsStringAsync().Result));
                MemoryStream stream = new MemoryStream();
                response.Content.ReadAsStreamAsync().Result.CopyTo(stream);
                stream.Position = 0;
                return stream;
            }
        }

        private HttpResponseMessage Send(string endpoint, string method, HttpClient client, object requestBody)
        {
            HttpClient httpClient = client;
            if (httpClient == null)
            {
                httpClient = new HttpClient();
                if (!string.IsNullOrEmpty(baseUrl))
                    httpClient.BaseAddress = new Uri(baseUrl);
            }
            try
            {
                using (HttpRequestMessage request = new HttpRequestMessage(new HttpMethod(method), endpoint))
                {
                    if (requestBody is HttpContent content)
                        request.Content = content;
                    else if (requestBody != null)
                        request.Content = new StringContent(JsonConvert.SerializeObject(requestBody, SerializerSettings), Encoding.UTF8, "application/json");
                    return httpClient.SendAsync(request).Result;
                }
            }
            finally
            {
                if (client == null)
                    httpClient.Dispose();
            }
        }

        private static string ErrorText(HttpResponseMessage response, string body)
        {
            return string.Format("{0} {1}: {2}", (int)response.StatusCode, response.ReasonPhrase, body);
        }
    }
}
