/*
 * Connects CEF's network callbacks to the host request handler set on EBrowser. Navigations and
 * responses are turned into ERequest objects for the host to decide on, and host headers are
 * merged into each outgoing resource request. Responses whose URL matches one of the host's data
 * filters are captured in three steps. The filter step allocates a buffer keyed by request
 * identifier, CefStreamResponseFilter copies the body into it, and load completion hands the bytes
 * to the host and drops the buffer. Callbacks with no host counterpart return false or do nothing,
 * leaving CEF's defaults in place.
 */
using CefSharp;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.IO;
using RALSAREL.Presentation.BrowserControls.Components.Browsers;

namespace RALSAREL.Presentation.BrowserControls.Components.Browsers.Browser.CefBrowser.Network
{
    internal class CefRequestHandler : CefSharp.IRequestHandler
    {
        readonly EBrowser Browser;
        /// <summary>
        /// One buffer per request, keyed by the request identifier, so overlapping requests that
        /// match the same filter keep their bodies apart.
        /// </summary>
        readonly Dictionary<ulong, MemoryStream> ResponseDataList = new Dictionary<ulong, MemoryStream>();
        public CefRequestHandler(EBrowser browser)
        {
            this.Browser = browser;
        }

        public bool GetAuthCredentials(IWebBrowser browserControl, IBrowser browser, IFrame frame, bool isProxy, string host, int port, string realm, string scheme, IAuthCallback callback)
        {
            return false;
        }

        /// <summary>
        /// The first filter whose UrlInclude occurs in the request URL wins, using a case-sensitive
        /// substring match. Example: a filter with "/api/" matches a URL ending in "/api/items".
        /// When there is no host handler, no filter list or no match, null is returned and the
        /// response is not filtered.
        /// </summary>
        public IResponseFilter GetResourceResponseFilter(IWebBrowser browserControl, IBrowser browser, IFrame frame, IRequest request, IResponse response)
        {
            var filter = this.Browser?.RequestHandler?.GetResponseDataFilters()?
                .FirstOrDefault(x => request.Url.Contains(x.UrlInclude));

            if (filter != null)
            {
                var stream = new MemoryStream();
                // Indexer assignment replaces any earlier buffer under the same identifier instead
                // of throwing.
                this.ResponseDataList[request.Identifier] = stream;

                return new CefStreamResponseFilter(stream);
            }


            return null;
        }

        /// <summary>
        /// With no host handler, false lets the navigation go ahead. Otherwise the host's answer
        /// goes back to CEF, where true cancels the navigation.
        /// </summary>
        public bool OnBeforeBrowse(IWebBrowser browserControl, IBrowser browser, IFrame frame, IRequest request, bool isRedirect)
        {
            if (this.Browser.RequestHandler == null)
            {
                return false;
            }

            var isMainFrame = ((int)request.TransitionType & (int)CefSharp.TransitionType.ForwardBack) != 0;

            return this.Browser.RequestHandler.OnBeforeBrowse(new ERequest(request.Url, request.Method, request.ReferrerUrl, isMainFrame));

        }

        /// <summary>
        /// The load always continues, whatever headers the host returns.
        /// </summary>
        public CefReturnValue OnBeforeResourceLoad(IWebBrowser browserControl, IBrowser browser, IFrame frame, IRequest request, IRequestCallback callback)
        {
            var headers = this.Browser.RequestHandler?.OnBeforeResourceLoadHeaders();
            if (headers?.Count > 0)
            {
                // The headers are copied into a new collection and assigned back as a whole.
                // Setting by name replaces an existing header of that name, and a name listed
                // twice by the host keeps its later value. Example: if the request has Accept
                // text/html and the host adds Accept application/json, only application/json is
                // sent.
                NameValueCollection nameValues = new NameValueCollection(request.Headers);

                foreach (var item in headers)
                {
                    nameValues[item.Name] = item.Value;
                }
                request.Headers = nameValues;
            }

            return CefReturnValue.Continue;
        }

        public bool OnCertificateError(IWebBrowser browserControl, IBrowser browser, CefErrorCode errorCode, string requestUrl, ISslInfo sslInfo, IRequestCallback callback)
        {
            return false;
        }

        public bool OnOpenUrlFromTab(IWebBrowser browserControl, IBrowser browser, IFrame frame, string targetUrl, WindowOpenDisposition targetDisposition, bool userGesture)
        {
            return false;
        }

        public void OnPluginCrashed(IWebBrowser browserControl, IBrowser browser, string pluginPath)
        {
            
        }

        public bool OnProtocolExecution(IWebBrowser browserControl, IBrowser browser, string url)
        {
            return false;
        }



        public bool OnQuotaRequest(IWebBrowser browserControl, IBrowser browser, string originUrl, long newSize, IRequestCallback callback)
        {
            return false;
        }

        public void OnRenderProcessTerminated(IWebBrowser browserControl, IBrowser browser, CefTerminationStatus status)
        {
            
        }

        public void OnRenderViewReady(IWebBrowser browserControl, IBrowser browser)
        {

        }

        public void OnResourceLoadComplete(IWebBrowser browserControl, IBrowser browser, IFrame frame, IRequest request, IResponse response, UrlRequestStatus status, long receivedContentLength)
        {

            // A stream exists only for a request whose URL matched a filter in
            // GetResourceResponseFilter; it is found by this request's identifier.
            MemoryStream stream;
            if (ResponseDataList.TryGetValue(request.Identifier, out stream))
            {

                // The captured bytes are delivered whatever the load status, so a failed or
                // cancelled load reports whatever had been written up to that point.
                this.Browser.RequestHandler?.ResponseDataReceived(new EBrowserResponseDataReceivedEventArgs()
                {
                     Data = stream.ToArray(),
                     Url = request.Url
                });

                // Removing the entry drops this request's buffer.
                ResponseDataList.Remove(request.Identifier);
            }
            

        }

        public void OnResourceRedirect(IWebBrowser browserControl, IBrowser browser, IFrame frame, IRequest request, ref string newUrl)
        {

        }

        /// <summary>
        /// Only the URL is passed to the host, and its answer is returned to CEF unchanged.
        /// </summary>
        public bool OnResourceResponse(IWebBrowser browserControl, IBrowser browser, IFrame frame, IRequest request, IResponse response)
        {
            if (this.Browser.RequestHandler == null)
            {
                return false;
            }
           return this.Browser.RequestHandler.OnResourceResponse(new ERequest() { Url =  request.Url });
        }
    }
}
