// Stand-in for DotNetBrowser.Browser.IBrowser and its navigation (DotNetBrowser.dll): each page
// is fetched over HTTP with HttpClient; the profile's network events, the navigation handlers and
// the load events are raised in Chromium's order. There is no script engine: scripts are not run.
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using DotNetBrowser.Browser.Dialogs.Handlers;
using DotNetBrowser.Browser.Events;
using DotNetBrowser.Browser.Handlers;
using DotNetBrowser.Downloads.Handlers;
using DotNetBrowser.Frames;
using DotNetBrowser.Handlers;
using DotNetBrowser.Input;
using DotNetBrowser.Input.Keyboard.Events;
using DotNetBrowser.Navigation;
using DotNetBrowser.Navigation.Events;
using DotNetBrowser.Navigation.Handlers;
using DotNetBrowser.Net;
using DotNetBrowser.Net.Handlers;
using DotNetBrowser.Passwords.Handlers;
using DotNetBrowser.Search;

namespace DotNetBrowser.Browser
{
    public interface IBrowser : IAutoDisposable
    {
        string Url { get; }
        IFrame MainFrame { get; }
        IFrame FocusedFrame { get; }
        Profile.IProfile Profile { get; }
        INavigation Navigation { get; }
        Passwords Passwords { get; }
        JsDialogs JsDialogs { get; }
        Keyboard Keyboard { get; }
        ZoomSettings Zoom { get; }
        DevTools DevTools { get; }
        TextFinder TextFinder { get; }
        IHandler<StartDownloadParameters, StartDownloadResponse> StartDownloadHandler { get; set; }
        IHandler<CreatePopupParameters, CreatePopupResponse> CreatePopupHandler { get; set; }
        IHandler<OpenPopupParameters> OpenPopupHandler { get; set; }
        IAsyncHandler<ShowContextMenuParameters, ShowContextMenuResponse> ShowContextMenuHandler { get; set; }
        IHandler<InjectJsParameters> InjectJsHandler { get; set; }
        event EventHandler<FocusRequestedEventArgs> FocusRequested;
        event EventHandler<TitleChangedEventArgs> TitleChanged;
        void Focus();
    }

    public class Passwords { public IHandler<SavePasswordParameters, SavePasswordResponse> SavePasswordHandler { get; set; } }
    public class JsDialogs
    {
        public IHandler<AlertParameters> AlertHandler { get; set; }
        public IHandler<ConfirmParameters, ConfirmResponse> ConfirmHandler { get; set; }
    }
    public class KeyPressedHandlerSlot { public IHandler<IKeyPressedEventArgs, InputEventResponse> Handler { get; set; } }
    public class Keyboard { public KeyPressedHandlerSlot KeyPressed { get; } = new KeyPressedHandlerSlot(); }
    public class ZoomSettings { public Zoom.Level Level { get; set; } = DotNetBrowser.Zoom.Level.Create(0); }
    /// <summary>No DevTools window in the stand-in.</summary>
    public class DevTools { public void Show() { } }

    public class TextFinder
    {
        private readonly Browser browser;
        internal TextFinder(Browser browser) { this.browser = browser; }

        /// <summary>Counts the matches in the page's HTML; nothing is highlighted.</summary>
        public Task<FindResult> Find(string text, FindOptions options)
        {
            var comparison = options.MatchCase ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
            string html = browser.MainFrame.Html ?? string.Empty;
            int count = 0;
            // This counts matches anywhere in the HTML source, including tag names and attribute
            // values. The real finder searches the rendered page text. An empty or null search
            // text gives zero here.
            for (int i = string.IsNullOrEmpty(text) ? -1 : html.IndexOf(text, comparison); i >= 0; i = html.IndexOf(text, i + text.Length, comparison)) count++;
            return Task.FromResult(new FindResult { NumberOfMatches = count });
        }

        public void StopFinding(StopFindAction action) { }
    }

    internal sealed class Browser : Disposable, IBrowser
    {
        private readonly PageFrame frame = new PageFrame();

        public Browser(Profile.IProfile profile)
        {
            Profile = profile;
            TextFinder = new TextFinder(this);
            Navigation = new Navigation.Navigation(this, frame);
        }

        public string Url => frame.Url;
        public IFrame MainFrame => frame;
        public IFrame FocusedFrame => frame;
        public Profile.IProfile Profile { get; }
        public INavigation Navigation { get; }
        public Passwords Passwords { get; } = new Passwords();
        public JsDialogs JsDialogs { get; } = new JsDialogs();
        public Keyboard Keyboard { get; } = new Keyboard();
        public ZoomSettings Zoom { get; } = new ZoomSettings();
        public DevTools DevTools { get; } = new DevTools();
        public TextFinder TextFinder { get; }
        public IHandler<StartDownloadParameters, StartDownloadResponse> StartDownloadHandler { get; set; }
        public IHandler<CreatePopupParameters, CreatePopupResponse> CreatePopupHandler { get; set; }
        public IHandler<OpenPopupParameters> OpenPopupHandler { get; set; }
        public IAsyncHandler<ShowContextMenuParameters, ShowContextMenuResponse> ShowContextMenuHandler { get; set; }
        public IHandler<InjectJsParameters> InjectJsHandler { get; set; }
        public event EventHandler<FocusRequestedEventArgs> FocusRequested;
        public event EventHandler<TitleChangedEventArgs> TitleChanged;

        public void Focus() => FocusRequested?.Invoke(this, new FocusRequestedEventArgs());
        internal void OnTitleChanged(string title) => TitleChanged?.Invoke(this, new TitleChangedEventArgs { Title = title });
    }

    internal sealed class PageFrame : IFrame
    {
        public bool IsMain => true;
        public string Url { get; set; } = "about:blank";
        public string Html { get; set; } = string.Empty;
        /// <summary>
        /// The selection is always empty in this stub, whatever the user has selected. The real
        /// frame returns the selected HTML.
        /// </summary>
        public string SelectedHtml => string.Empty;
        /// <summary>
        /// Printing does nothing in this stub. The real frame prints the page.
        /// </summary>
        public void Print() { }
        /// <summary>
        /// Editor commands are ignored in this stub. The real frame runs them on the page, for
        /// example copy, paste or select all.
        /// </summary>
        public void Execute(EditorCommand command) { }
        /// <summary>No script engine: the script is not run and the result is empty.</summary>
        public Task<T> ExecuteJavaScript<T>(string javaScript) => Task.FromResult(default(T));
        public Task<object> ExecuteJavaScript(string javaScript) => Task.FromResult<object>(null);
    }
}

namespace DotNetBrowser.Navigation
{
    using DotNetBrowser.Browser;

    public interface INavigation
    {
        event EventHandler<FrameDocumentLoadFinishedEventArgs> FrameDocumentLoadFinished;
        event EventHandler<FrameLoadFinishedEventArgs> FrameLoadFinished;
        event EventHandler<LoadFinishedEventArgs> LoadFinished;
        event EventHandler<LoadProgressChangedEventArgs> LoadProgressChanged;
        IHandler<ShowNetErrorPageParameters, ShowNetErrorPageResponse> ShowNetErrorPageHandler { get; set; }
        IHandler<ShowHttpErrorPageParameters, ShowHttpErrorPageResponse> ShowHttpErrorPageHandler { get; set; }
        Task LoadUrl(string url);
        void GoBack();
        void GoForward();
        void Reload();
        bool CanGoBack();
        bool CanGoForward();
    }

    internal sealed class Navigation : INavigation
    {
        private static readonly HttpClient Http = new HttpClient();
        private readonly object navigationLock = new object();
        private readonly List<string> history = new List<string>();
        private readonly Browser browser;
        private readonly PageFrame frame;
        private int index = -1;
        private int navigations;

        public Navigation(Browser browser, PageFrame frame)
        {
            this.browser = browser;
            this.frame = frame;
        }

        public event EventHandler<FrameDocumentLoadFinishedEventArgs> FrameDocumentLoadFinished;
        public event EventHandler<FrameLoadFinishedEventArgs> FrameLoadFinished;
        public event EventHandler<LoadFinishedEventArgs> LoadFinished;
        public event EventHandler<LoadProgressChangedEventArgs> LoadProgressChanged;
        public IHandler<ShowNetErrorPageParameters, ShowNetErrorPageResponse> ShowNetErrorPageHandler { get; set; }
        public IHandler<ShowHttpErrorPageParameters, ShowHttpErrorPageResponse> ShowHttpErrorPageHandler { get; set; }

        public Task LoadUrl(string url)
        {
            lock (history)
            {
                history.RemoveRange(index + 1, history.Count - index - 1);
                history.Add(url);
                index = history.Count - 1;
            }
            return Navigate(url);
        }

        public bool CanGoBack() => index > 0;
        public bool CanGoForward() => index < history.Count - 1;
        public void GoBack() { if (CanGoBack()) Navigate(history[--index]); }
        public void GoForward() { if (CanGoForward()) Navigate(history[++index]); }
        public void Reload() { if (index >= 0) Navigate(history[index]); }

        // A navigation started while an earlier one waits replaces it, as in the engine: the earlier one is not loaded.
        private Task Navigate(string url)
        {
            int navigation = Interlocked.Increment(ref navigations);
            return Task.Run(() => { lock (navigationLock) if (navigation == navigations) LoadPage(url); });
        }

        private void LoadPage(string url)
        {
            if (browser.IsDisposed) return;
            LoadProgressChanged?.Invoke(browser, new LoadProgressChangedEventArgs { Progress = 0 });
            string html = string.Empty;
            if (url != "about:blank")
            {
                var network = browser.Profile.Network;
                var request = new UrlRequest { Url = url };
                // The transaction handler is always given an empty header list here, not the
                // request's own headers as in the real engine. Only the headers it returns are
                // added to the outgoing GET.
                var transaction = network.StartTransactionHandler?.Handle(new StartTransactionParameters { Headers = new IHttpHeader[0] });
                var message = new HttpRequestMessage(HttpMethod.Get, url);
                foreach (var header in transaction?.Headers ?? Enumerable.Empty<IHttpHeader>())
                {
                    message.Headers.TryAddWithoutValidation(header.Name, header.Values);
                }
                HttpStatusCode status;
                try
                {
                    using (var reply = Http.SendAsync(message).Result)
                    {
                        byte[] body = reply.Content.ReadAsByteArrayAsync().Result;
                        status = reply.StatusCode;
                        html = Decode(body, reply.Content.Headers.ContentType?.CharSet);
                        network.OnResponseBytesReceived(request, body);
                        network.OnResponseBytesReceived(request, null);
                    }
                }
                catch (Exception)
                {
                    ShowNetErrorPageHandler?.Handle(new ShowNetErrorPageParameters { Url = url, NetError = NetError.ConnectionFailed });
                    LoadFinished?.Invoke(browser, new LoadFinishedEventArgs());
                    return;
                }
                if ((int)status >= 400)
                {
                    ShowHttpErrorPageHandler?.Handle(new ShowHttpErrorPageParameters { Url = url, HttpStatus = status });
                }
                network.OnRequestCompleted(request, status);
            }
            frame.Url = url;
            frame.Html = html;
            // InjectJsHandler is not called: without a script engine there is no window object.
            var title = Regex.Match(html, "<title[^>]*>(.*?)</title>", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            browser.OnTitleChanged(title.Success ? WebUtility.HtmlDecode(title.Groups[1].Value.Trim()) : url);
            LoadProgressChanged?.Invoke(browser, new LoadProgressChangedEventArgs { Progress = 0.5 });
            FrameDocumentLoadFinished?.Invoke(browser, new FrameDocumentLoadFinishedEventArgs { Frame = frame, Browser = browser });
            FrameLoadFinished?.Invoke(browser, new FrameLoadFinishedEventArgs { Frame = frame, ValidatedUrl = url });
            LoadProgressChanged?.Invoke(browser, new LoadProgressChangedEventArgs { Progress = 1.0 });
            LoadFinished?.Invoke(browser, new LoadFinishedEventArgs());
        }

        private static string Decode(byte[] body, string charSet)
        {
            try { return Encoding.GetEncoding(charSet ?? "utf-8").GetString(body); }
            catch (ArgumentException) { return Encoding.UTF8.GetString(body); }
        }
    }
}

namespace DotNetBrowser.WinForms
{
    /// <summary>Stand-in for DotNetBrowser.WinForms.BrowserView: a plain control that draws nothing.</summary>
    public class BrowserView : System.Windows.Forms.Control
    {
        public Browser.IBrowser Browser { get; private set; }
        public void InitializeFrom(Browser.IBrowser browser) => Browser = browser;
    }
}
