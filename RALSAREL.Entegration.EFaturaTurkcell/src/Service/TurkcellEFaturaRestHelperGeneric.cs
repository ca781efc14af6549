/*
 * Fixes the HTTP verb for each call to RestHelperGeneric<T> and passes the endpoint, client and
 * body through unchanged. Each TurkcellRestService method builds one of these for a single
 * request. The typed calls return T, while the string and stream variants return raw content
 * whatever T is.
 */
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.BusinessMessages.BaseClasses;
using System.Net.Http;

namespace RALSAREL.Entegration.EFaturaTurkcell.Service
{
    public class TurkcellEFaturaRestHelperGeneric<T>
    {
        readonly RestHelperGeneric<T> restHelperGeneric = new RestHelperGeneric<T>();
        public TurkcellEFaturaRestHelperGeneric()
        {
            restHelperGeneric = new RestHelperGeneric<T>();
        }
        /// <summary>
        /// POST is the only verb here whose body is a multipart form. PUT and GET take a
        /// RestBaseRequest, and the GET callers in TurkcellRestService mostly pass null.
        /// </summary>
        public T MakePostRequest(string endpoint, MultipartFormDataContent requestBody = null, HttpClient client = null)
        {
            return restHelperGeneric.CallEndpoint(endpoint, "POST", client, requestBody);
        }

        public T MakePutRequest(string endpoint, RestBaseRequest requestBody = null, HttpClient client = null)
        {
            return restHelperGeneric.CallEndpoint(endpoint, "PUT", client, requestBody);
        }

        public T MakeGetRequest(string endpoint, RestBaseRequest requestBody = null, HttpClient client = null)
        {
            return restHelperGeneric.CallEndpoint(endpoint, "GET", client, requestBody);
        }

        public string MakeGetRequestStringResponse(string endpoint, RestBaseRequest requestBody = null, HttpClient client = null)
        {
            return restHelperGeneric.CallEndpointReadAsString(endpoint, "GET", client, requestBody);
        }

        /// <summary>
        /// Returns the response as a Stream, which TurkcellRestService stores unread in
        /// GetUBLResponse.ResponseByte.
        /// </summary>
        public System.IO.Stream MakeGetRequestStreamResponse(string endpoint, RestBaseRequest requestBody = null, HttpClient client = null)
        {
            return restHelperGeneric.CallEndpointReadAsStream(endpoint, "GET", client, requestBody);
        }
    }
}
