using DotNetBrowser.Handlers;
using DotNetBrowser.Navigation.Handlers;
using DotNetBrowser.Net.Events;
using DotNetBrowser.Net.Handlers;
using RALSAREL.Common.Objects.Logs;
using RALSAREL.Presentation.BrowserControls.Components.Browsers.EventsArg;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace RALSAREL.Presentation.BrowserControls.Components.Browsers.Browser.DnBrowser
{
    /// <summary>
    /// Bridges network events to the hooks of the browser's RequestHandler: capturing response
    /// bodies, injecting headers, reporting load errors and signalling completed requests.
    /// </summary>
    internal class DnbRequestHandler
    {
        private static readonly RalsarelLogger Log = RalsarelLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType.Name);

        private readonly EDotNetBrowser browser;

        /// <summary>
        /// One buffer per request whose URL matched a filter, so bodies of separate responses stay
        /// apart. It collects a response body across its chunks until the end-of-body signal
        /// removes it.
        /// </summary>
        Dictionary<DotNetBrowser.Net.UrlRequest, MemoryStream> ResponseDataList = new Dictionary<DotNetBrowser.Net.UrlRequest, MemoryStream>();

        private readonly object responseDataLock = new object();

        public DnbRequestHandler(EDotNetBrowser eDotnetBrowser)
        {
            browser = eDotnetBrowser;
        }

        public void Network_ResponseBytesReceived(object sender, ResponseBytesReceivedEventArgs e)
        {
            // The first filter whose UrlInclude occurs in the request URL wins, so the order of
            // GetResponseDataFilters decides between overlapping filters.
            var filter = browser?.RequestHandler
                                      ?.GetResponseDataFilters()
                                      ?.FirstOrDefault(x => e.UrlRequest.Url.Contains(x.UrlInclude));

            if (filter != null)
            {
                MemoryStream ms = null;
                lock (responseDataLock) ResponseDataList.TryGetValue(e.UrlRequest, out ms);

                //Her bir response handlerın ölçütlerine uygunsa response datalar geliyor. Body bilgisine ihtiyacı olan durumlar ve belirli bir url bilgisine ihtiyacı olan durumlar ayrı olarak handler tanımlaması yaptığında eleniyor.
                if (e.Data == null)
                {
                    // A null chunk marks the end of the body. The collected bytes, or an empty
                    // array if none arrived, are handed over. This request's buffer is then
                    // dropped.
                    browser.RequestHandler?.ResponseDataReceived(new EBrowserResponseDataReceivedEventArgs { Data = ms != null ? ms.ToArray() : new byte[0], Url = e.UrlRequest.Url });
                    lock (responseDataLock) ResponseDataList.Remove(e.UrlRequest);
                    return;
                }

                // The first data chunk creates and registers the buffer.
                if (ms == null)
                {
                    ms = new MemoryStream();
                    lock (responseDataLock) ResponseDataList[e.UrlRequest] = ms;
                }

                ms.Write(e.Data, 0, e.Data.Length);
            }
        }

        /// <summary>
        /// Bu fonksiyonda http request header a eklenmesi gereken değerlerin eklenmesi sağlanıyor.
        /// Eklenecek header bilgisi yok ise request işlemi continue ediliyor.
        /// </summary>
        /// <returns></returns>
        public DotNetBrowser.Handlers.Handler<StartTransactionParameters, StartTransactionResponse> CreateStartTransactionHandler()
        {
            return new DotNetBrowser.Handlers.Handler<StartTransactionParameters, StartTransactionResponse>(p =>
            {
                var headers = browser?.RequestHandler?.OnBeforeResourceLoadHeaders();

                if (headers == null || headers.Count == 0)
                {
                    return StartTransactionResponse.Continue();
                }

                try
                {
                    // Header names compare case-insensitively, as HTTP does, so an injected
                    // "authorization" replaces an existing "Authorization".
                    var overrideNames = new HashSet<string>(headers.Select(h => h.Name), StringComparer.OrdinalIgnoreCase);

                    // Original headers keep all their values unless overridden, and each injected
                    // header carries one value. Example: original Accept and Cookie plus injected
                    // cookie gives Accept and the injected cookie.
                    var merged = (p.Headers ?? Enumerable.Empty<DotNetBrowser.Net.IHttpHeader>())
                                .Where(h => !overrideNames.Contains(h.Name))
                                .Select(h => new DotNetBrowser.Net.HttpHeader(h.Name, h.Values.ToArray()))
                                .Concat(headers.Select(h => new DotNetBrowser.Net.HttpHeader(h.Name, new[] { h.Value })))
                                .ToList();

                    return StartTransactionResponse.OverrideHeaders(merged);
                }
                catch (System.Exception ex)
                {
                    // On any failure the request goes ahead with its original headers instead of
                    // being blocked.
                    Log.Error($"{MethodBase.GetCurrentMethod()}, token eklenirken hata oluştu", ex);
                    return StartTransactionResponse.Continue();
                }
            });
        }

        /// <summary>
        /// Uygulama başlatılmadan önceki safhada yapılan request işlemlerindeki internet bağlantıları, dns bağlantıları ve zaman aşımı bağlantıgı konrol etmemizi sağlar
        /// </summary>
        /// <returns></returns>
        public DotNetBrowser.Handlers.Handler<ShowNetErrorPageParameters, ShowNetErrorPageResponse> CreateNetErrorPageHandler()
        {
            return new DotNetBrowser.Handlers.Handler<ShowNetErrorPageParameters, ShowNetErrorPageResponse>(p =>
            {
                // The network error is reported with its enum number as the code and its name as
                // the message, and the default error page is still shown.
                browser?.OnLoadError(new EBrowserLoadErrorEventArgs() { FailedUrl = p.Url, ErrorCode = (int)p.NetError, ErrorMessage = p.NetError.ToString() });
                return ShowNetErrorPageResponse.ShowDefault();
            });
        }

        /// <summary>
        /// Uygulama başlatılmadan önceki safhada yapılan request işlemlerindeki http kodlarını control etmemizi sağlar
        /// </summary>
        /// <returns></returns>
        public DotNetBrowser.Handlers.Handler<ShowHttpErrorPageParameters, ShowHttpErrorPageResponse> CreateHttpErrorPageHandler()
        {
            return new DotNetBrowser.Handlers.Handler<ShowHttpErrorPageParameters, ShowHttpErrorPageResponse>(p =>
            {
                // The HTTP status number, such as 404, becomes the error code and its name the
                // message. The default error page is still shown.
                browser?.OnLoadError(new EBrowserLoadErrorEventArgs() { FailedUrl = p.Url, ErrorCode = (int)p.HttpStatus, ErrorMessage = p.HttpStatus.ToString() });
                return ShowHttpErrorPageResponse.ShowDefault();
            });

        }

        public void RequestCompleted(object sender, RequestCompletedEventArgs e)
        {
            browser.RequestHandler?.OnResourceResponse(new ERequest() { Url = e.UrlRequest.Url });
        }
    }
}
