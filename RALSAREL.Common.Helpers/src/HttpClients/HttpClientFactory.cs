/*
 * Builds HttpClient instances whose requests pass through a BearerAuthHandler, given a base
 * address, an authenticate callback and a header supplier.
 */
using System;
using System.Net.Http;
using System.Net.Http.Headers;

namespace RALSAREL.Common.Helpers.HttpClients
{
    public class HttpClientFactory
    {
        private static readonly TimeSpan DefaultTimeOut = TimeSpan.FromSeconds(100);

        public static HttpClient Create(string baseUrl, Action _authenticate, Func<AuthenticationHeaderValue> getAuthHeader)
        {
            // Falls back to the 100-second default timeout.
            return Create(baseUrl, _authenticate, getAuthHeader, DefaultTimeOut);
        }
        public static HttpClient Create(string baseUrl, Action _authenticate, Func<AuthenticationHeaderValue> getAuthHeader, TimeSpan timeout)
        {
            return new HttpClient(new BearerAuthHandler(_authenticate, () => getAuthHeader(), null))
            {
                // The Uri constructor throws if baseUrl is null or not an absolute URI.
                BaseAddress = new Uri(baseUrl),
                Timeout = timeout
            };
        }
    }
}
