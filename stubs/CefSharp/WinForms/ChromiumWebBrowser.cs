// Stand-in for CefSharp.WinForms.ChromiumWebBrowser (CefSharp.WinForms.dll): a plain WinForms
// control that fetches the page over HTTP with HttpClient, keeps its HTML and raises the load
// events and handler callbacks in Chromium's order. It draws nothing and runs no script.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace CefSharp.WinForms
{
    public class ChromiumWebBrowser : Control, IWebBrowser
    {
        private static readonly HttpClient Http = new HttpClient();
        private readonly object navigationLock = new object();
        private readonly List<string> history = new List<string>();
        private readonly PageFrame mainFrame = new PageFrame();
        private readonly IBrowser host = new BrowserHost();
        private int historyIndex = -1;
        private static long lastRequestId;
        private string initialAddress;
        private string html = string.Empty;
        private double zoomLevel;

        public ChromiumWebBrowser(string address)
        {
            initialAddress = address;
        }

        public string Address { get; private set; }
        public bool IsLoading { get; private set; }
        public bool CanGoBack => historyIndex > 0;
        public bool CanGoForward => historyIndex < history.Count - 1;
        public BrowserSettings BrowserSettings { get; set; }
        public RequestContext RequestContext { get; set; }
        public IContextMenuHandler MenuHandler { get; set; }
        public IDownloadHandler DownloadHandler { get; set; }
        public IKeyboardHandler KeyboardHandler { get; set; }
        public ILifeSpanHandler LifeSpanHandler { get; set; }
        public IRequestHandler RequestHandler { get; set; }
        public IJsDialogHandler JsDialogHandler { get; set; }
        public IDialogHandler DialogHandler { get; set; }
        public IRenderProcessMessageHandler RenderProcessMessageHandler { get; set; }

        public event EventHandler<LoadErrorEventArgs> LoadError;
        public event EventHandler<FrameLoadEndEventArgs> FrameLoadEnd;
        public event EventHandler<AddressChangedEventArgs> AddressChanged;
        public event EventHandler<LoadingStateChangedEventArgs> LoadingStateChanged;

        /// <summary>As in CefSharp, the first address loads once the control's window exists.</summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            LifeSpanHandler?.OnAfterCreated(this, host);
            if (!string.IsNullOrEmpty(initialAddress))
            {
                Load(initialAddress);
            }
            initialAddress = null;
        }

        public void Load(string url)
        {
            lock (history)
            {
                history.RemoveRange(historyIndex + 1, history.Count - historyIndex - 1);
                history.Add(url);
                historyIndex = history.Count - 1;
            }
            Navigate(url, null);
        }

        public void LoadHtml(string content, string url) => Navigate(url, content ?? string.Empty);

        public void Back()
        {
            if (CanGoBack) Navigate(history[--historyIndex], null);
        }

        public void Forward()
        {
            if (CanGoForward) Navigate(history[++historyIndex], null);
        }

        private void Navigate(string url, string content)
        {
            Task.Run(() => { lock (navigationLock) LoadPage(url, content); });
        }

        private void LoadPage(string url, string content)
        {
            SetLoading(true);
            Address = url;
            AddressChanged?.Invoke(this, new AddressChangedEventArgs(url));
            var request = new PageRequest { Identifier = (ulong)System.Threading.Interlocked.Increment(ref lastRequestId), Url = url, Method = "GET", ReferrerUrl = string.Empty, Headers = new NameValueCollection() };
            var handler = RequestHandler;
            byte[] body;
            var response = new PageResponse { StatusCode = 200, MimeType = "text/html" };
            if (content == null && url != "about:blank")
            {
                // Unlike CefSharp, OnBeforeResourceLoad is passed a null callback. A ContinueAsync
                // answer goes on at once, just like Continue, instead of waiting for the callback.
                if ((handler != null && handler.OnBeforeBrowse(this, host, mainFrame, request, false))
                    || handler?.OnBeforeResourceLoad(this, host, mainFrame, request, null) == CefReturnValue.Cancel)
                {
                    LoadError?.Invoke(this, new LoadErrorEventArgs(mainFrame, CefErrorCode.Aborted, url));
                    SetLoading(false);
                    return;
                }
                try
                {
                    var message = new HttpRequestMessage(HttpMethod.Get, url);
                    foreach (string name in request.Headers)
                    {
                        message.Headers.TryAddWithoutValidation(name, request.Headers[name]);
                    }
                    using (var reply = Http.SendAsync(message).Result)
                    {
                        body = reply.Content.ReadAsByteArrayAsync().Result;
                        response.StatusCode = (int)reply.StatusCode;
                        response.MimeType = reply.Content.Headers.ContentType?.MediaType;
                        content = Decode(body, reply.Content.Headers.ContentType?.CharSet);
                    }
                }
                catch (Exception)
                {
                    // Every failure is reported as ConnectionFailed, including a name that does
                    // not resolve and a refused connection, whereas CEF reports the specific
                    // network error code.
                    LoadError?.Invoke(this, new LoadErrorEventArgs(mainFrame, CefErrorCode.ConnectionFailed, url));
                    SetLoading(false);
                    return;
                }
                handler?.OnResourceResponse(this, host, mainFrame, request, response);
                var filter = handler?.GetResourceResponseFilter(this, host, mainFrame, request, response);
                if (filter != null) RunFilter(filter, body);
                handler?.OnResourceLoadComplete(this, host, mainFrame, request, response, UrlRequestStatus.Success, body.Length);
            }
            html = content ?? string.Empty;
            mainFrame.Url = url;
            // Only the main document is fetched. No sub-resource request reaches the handler, and
            // there is no frame other than the main one.
            RenderProcessMessageHandler?.OnContextCreated(this, host, mainFrame);
            FrameLoadEnd?.Invoke(this, new FrameLoadEndEventArgs(mainFrame, response.StatusCode));
            SetLoading(false);
        }

        private static string Decode(byte[] body, string charSet)
        {
            try { return Encoding.GetEncoding(charSet ?? "utf-8").GetString(body); }
            catch (ArgumentException) { return Encoding.UTF8.GetString(body); }
        }

        /// <summary>Feeds the body through the filter in 64 KB output buffers, as CEF does.</summary>
        private static void RunFilter(IResponseFilter filter, byte[] body)
        {
            using (filter)
            {
                if (!filter.InitFilter()) return;
                int offset = 0;
                while (true)
                {
                    var dataIn = offset < body.Length ? new MemoryStream(body, offset, body.Length - offset, false) : null;
                    var dataOut = new MemoryStream(new byte[65536], 0, 65536, true);
                    var status = filter.Filter(dataIn, out long read, dataOut, out long written);
                    offset += (int)read;
                    if (status == FilterStatus.Error || dataIn == null || (read == 0 && written == 0)) break;
                }
            }
        }

        private void SetLoading(bool loading)
        {
            IsLoading = loading;
            LoadingStateChanged?.Invoke(this, new LoadingStateChangedEventArgs(CanGoForward, CanGoBack, loading));
        }

        public Task<string> GetSourceAsync() => Task.FromResult(html);

        /// <summary>No script engine: the script is not run and the response says so.</summary>
        public Task<JavascriptResponse> EvaluateScriptAsync(string script)
            => Task.FromResult(new JavascriptResponse { Success = false, Message = "Script is not run by the CefSharp stand-in." });

        /// <summary>
        /// The script is dropped here, whereas CefSharp runs it in the main frame.
        /// </summary>
        public void ExecuteScriptAsync(string script) { }
        public void RegisterAsyncJsObject(string name, object objectToBind, bool camelCaseJavascriptNames) { }
        public Task<double> GetZoomLevelAsync() => Task.FromResult(zoomLevel);
        /// <summary>
        /// The zoom level is only stored and nothing on screen changes, unlike in CefSharp.
        /// </summary>
        public void SetZoomLevel(double level) => zoomLevel = level;
        /// <summary>
        /// Find and StopFinding, and below them DevTools, Print and the editing commands, do
        /// nothing in this stub, whereas CefSharp carries each of them out in Chromium.
        /// </summary>
        public void Find(int identifier, string searchText, bool forward, bool matchCase, bool findNext) { }
        public void StopFinding(bool clearSelection) { }
        public IFrame GetFocusedFrame() => mainFrame;
        public void ShowDevTools() { }
        public void Print() { }
        public void Cut() => mainFrame.Cut();
        public void Paste() => mainFrame.Paste();
        public void SelectAll() => mainFrame.SelectAll();

        private class BrowserHost : IBrowser { }

        private class PageFrame : IFrame
        {
            public bool IsMain => true;
            public string Url { get; set; }
            public void Copy() { }
            public void Cut() { }
            public void Paste() { }
            public void SelectAll() { }
            public void ExecuteJavaScriptAsync(string code, string scriptUrl = "about:blank", int startLine = 1) { }
        }

        private class PageRequest : IRequest
        {
            public ulong Identifier { get; set; }
            public string Url { get; set; }
            public string Method { get; set; }
            public string ReferrerUrl { get; set; }
            public TransitionType TransitionType { get; set; }
            public NameValueCollection Headers { get; set; }
        }

        private class PageResponse : IResponse
        {
            public int StatusCode { get; set; }
            public string MimeType { get; set; }
        }
    }
}
