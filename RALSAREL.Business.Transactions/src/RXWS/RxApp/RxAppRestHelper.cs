// The client of the RX portal's licence service (HTTP/JSON). The portal address is the
// "RxPortalApiLinki" appSetting. The client only reports what the portal answers: 401, 403, 404,
// 500, 502, 503 and 504 raise the matching RestServiceException types that the callers catch; any
// other failed call comes back with IsResponseSuccess false.
namespace RALSAREL.Entegration.RxAppEntegration
{
}

namespace RALSAREL.Entegration.RxAppEntegration.Service
{
    using Newtonsoft.Json;
    using RALSAREL.Common.Exceptions;
    using RALSAREL.Common.Objects.BusinessMessages.BaseClasses;
    using RALSAREL.Common.Objects.CommonObjects.RxApp.Request;
    using RALSAREL.Common.Objects.CommonObjects.RxApp.Response;
    using System;
    using System.Configuration;
    using System.Net;
    using System.Net.Http;
    using System.Text;

    public static class RxAppRestHelper
    {
        /// <summary>
        /// One static client serves every call, with a 60-second limit. A call that runs longer
        /// ends with an exception thrown out of .Result rather than a reply with IsResponseSuccess
        /// false.
        /// </summary>
        private static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(60) };

        public static RxAppAuthResponse UserCheck(string userName, string password, string licenceKey, string udid, string udidKey)
        {
            // The anonymous object's property names (userName, password, licenceKey, udid,
            // udidKey) become the JSON keys, so renaming a parameter changes the request body.
            return Post<RxAppAuthResponse>("api/user/check", new { userName, password, licenceKey, udid, udidKey });
        }

        public static RxAppLicenceInfoResponse LicenceInfo(string userName, string password)
        {
            return Post<RxAppLicenceInfoResponse>("api/licence/info", new { userName, password });
        }

        public static RxAppRegisterResponse UserRegister(string userName, string password, string licenceKey, int userCount, string udid, string operatingSystem, string machineName)
        {
            // RxAppRegisterRequest only gathers the values. Its fields are copied into the flat
            // anonymous body below, so the JSON keys are information, numberOfUsers, renewal,
            // operatingSystem and token beside the credentials. renewal is always false here.
            var request = new RxAppRegisterRequest
            {
                information = machineName,
                numberOfUsers = userCount,
                renewal = false,
                operatingSystem = operatingSystem,
                token = udid
            };
            return Post<RxAppRegisterResponse>("api/user/register", new { userName, password, licenceKey, request.information, request.numberOfUsers, request.renewal, request.operatingSystem, request.token });
        }

        private static T Post<T>(string endpoint, object body) where T : RestBaseResponse, new()
        {
            // Uri(base, relative) drops the base's last segment when the base does not end in "/".
            // With a setting ending ".../v1", api/user/check resolves to ".../api/user/check".
            // With ".../v1/" it resolves to ".../v1/api/user/check".
            var address = new Uri(new Uri(ConfigurationManager.AppSettings["RxPortalApiLinki"]), endpoint);
            var content = new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json");
            // .Result blocks the calling thread, and a transport failure surfaces as an
            // AggregateException.
            using (var response = client.PostAsync(address, content).Result)
            {
                // The body is read before the status switch, so each thrown exception carries the
                // server's text.
                var text = response.Content == null ? null : response.Content.ReadAsStringAsync().Result;
                // Only these seven statuses throw. Any other status, such as 400, falls through to
                // the normal reply path.
                switch (response.StatusCode)
                {
                    case HttpStatusCode.Unauthorized: throw new UnauthorizedRestServiceException(text);
                    case HttpStatusCode.Forbidden: throw new ForbiddenRestServiceException(text);
                    case HttpStatusCode.NotFound: throw new NotFoundRestServiceException(text);
                    case HttpStatusCode.BadGateway: throw new BadGatewayRestServiceException(text);
                    case HttpStatusCode.InternalServerError: throw new InternalServerErrorRestServiceException(text);
                    case HttpStatusCode.ServiceUnavailable: throw new ServiceUnavailableRestServiceException(text);
                    case HttpStatusCode.GatewayTimeout: throw new GatewayTimeoutRestServiceException(text);
                }

                T result = null;
                // A body that is not valid JSON is ignored only when the status is a failure. On a
                // success status, the JsonException reaches the caller.
                try
                {
                    if (!string.IsNullOrWhiteSpace(text))
                        result = JsonConvert.DeserializeObject<T>(text);
                }
                catch (JsonException) when (!response.IsSuccessStatusCode)
                {
                }

                // An empty body, a null deserialization or a skipped parse all give a fresh T,
                // which the new() constraint allows.
                result = result ?? new T();
                result.IsResponseSuccess = response.IsSuccessStatusCode;
                // On failure the message is the body text, or the status name when the body is
                // blank. For example, a 400 with an empty body gives "BadRequest".
                if (!response.IsSuccessStatusCode)
                    result.ErrorMessage = string.IsNullOrWhiteSpace(text) ? response.StatusCode.ToString() : text;
                return result;
            }
        }
    }
}
