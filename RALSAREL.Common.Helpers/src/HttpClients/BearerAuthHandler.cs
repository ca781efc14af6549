using System;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;

namespace RALSAREL.Common.Helpers.HttpClients
{
    /// <summary>
    /// Puts the current Authorization header on every request. A 401 answer makes it call
    /// authenticate (which renews the token) and send the request once more with the new header.
    /// With no inner handler a plain HttpClientHandler is used.
    /// </summary>
    public class BearerAuthHandler : DelegatingHandler
    {
        private readonly Action authenticate;
        private readonly Func<AuthenticationHeaderValue> getAuthHeader;

        public BearerAuthHandler(Action authenticate, Func<AuthenticationHeaderValue> getAuthHeader, HttpMessageHandler innerHandler)
            : base(innerHandler ?? new HttpClientHandler())
        {
            this.authenticate = authenticate;
            this.getAuthHeader = getAuthHeader;
        }

        protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            request.Headers.Authorization = getAuthHeader?.Invoke();
            var response = await base.SendAsync(request, cancellationToken).ConfigureAwait(false);
            if (response.StatusCode != HttpStatusCode.Unauthorized || authenticate == null)
                return response;

            authenticate();
            var retry = await CloneAsync(request).ConfigureAwait(false);
            retry.Headers.Authorization = getAuthHeader?.Invoke();
            response.Dispose();
            return await base.SendAsync(retry, cancellationToken).ConfigureAwait(false);
        }

        /// <summary>A request cannot be sent twice, so the retry goes as a copy (content included).</summary>
        private static async Task<HttpRequestMessage> CloneAsync(HttpRequestMessage request)
        {
            var clone = new HttpRequestMessage(request.Method, request.RequestUri) { Version = request.Version };
            foreach (var header in request.Headers)
                clone.Headers.TryAddWithoutValidation(header.Key, header.Value);
            foreach (var property in request.Properties)
                clone.Properties.Add(property);
            if (request.Content != null)
            {
                var bytes = await request.Content.ReadAsByteArrayAsync().ConfigureAwait(false);
                clone.Content = new ByteArrayContent(bytes);
                foreach (var header in request.Content.Headers)
                    clone.Content.Headers.TryAddWithoutValidation(header.Key, header.Value);
            }
            return clone;
        }
    }
}
