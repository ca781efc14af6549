/*
 * Hosts a CefSharp WinForms ChromiumWebBrowser inside the EBrowser control and maps the shared
 * browser API onto it. The constructor builds the Chromium control, gives it its own request
 * context, subscribes to its load and address events and installs handler objects. Every handler
 * except the context menu handler receives this instance, so it can reach the host handler
 * properties on EBrowser. Chromium load events are filtered to the main frame where needed and
 * raised again through the base class's On methods. Navigation, scripting, zoom, find, print and
 * clipboard calls are forwarded to the Chromium control, and the two evaluate methods block until
 * CEF answers.
 */
using System;
using System.Threading.Tasks;
using RALSAREL.Presentation.BrowserControls.Components.Browsers.Browser.CefBrowser.Handler;
using RALSAREL.Presentation.BrowserControls.Components.Browsers.EBrowserItems;
using RALSAREL.Presentation.BrowserControls.Components.Browsers.Exception;
using RALSAREL.Presentation.BrowserControls.Components.Browsers.EventsArg;
using RALSAREL.Presentation.BrowserControls.Components.Interface.EventsArg;

namespace RALSAREL.Presentation.BrowserControls.Components.Browsers.Browser.CefBrowser
{
    internal class ECefSharpBrowser : EBrowser
    {
        /// <summary>
        /// Created in the constructor and used directly by every forwarding member below, so it has
        /// to exist for as long as the control is in use.
        /// </summary>
        public CefSharp.WinForms.ChromiumWebBrowser browser;

        public override bool IsLoading => browser.IsLoading;
        public override string Address => browser.Address;
        public bool init = true;
        /// <summary>
        /// Reads and writes straight through to the Chromium control, so a value set here replaces
        /// the settings object the constructor assigned.
        /// </summary>
        public CefSharp.BrowserSettings BrowserSettings
        {
            get => browser.BrowserSettings;
            set => browser.BrowserSettings = value;
        }
        public ECefSharpBrowser(string address, bool isShowPopup) : base(isShowPopup)
        {

            try
            {

                // The Chromium control starts with the given address as its first page.
                browser = new CefSharp.WinForms.ChromiumWebBrowser(address);
                browser.MenuHandler = new CefContextMenuHandler();
                
                // A fresh GUID string as cache path gives each browser instance its own cache
                // directory, so two instances do not share cached or stored site data.
                browser.RequestContext = new CefSharp.RequestContext
                    (new CefSharp.RequestContextSettings {CachePath = Guid.NewGuid().ToString() });
                browser.Dock = System.Windows.Forms.DockStyle.Fill;

               // Replaces the Chromium control's settings with a default font size of 15 and web
               // databases turned off.
               browser.BrowserSettings = new CefSharp.BrowserSettings
                {
                     DefaultFontSize = 15,
                     Databases = CefSharp.CefState.Disabled
                 };
                

                 // These four event subscriptions are removed again in Dispose; the handler
                 // properties set after them are left in place.
                 browser.LoadError += Browser_LoadError;
                 browser.FrameLoadEnd += Browser_FrameLoadEnd;
                 browser.AddressChanged += Browser_AddressChanged;
                 browser.LoadingStateChanged += Browser_LoadingStateChanged;
                 // Each handler gets this browser so it can pass CEF callbacks on to the matching
                 // host handler on EBrowser, such as DownloadHandler or KeyboardHandler.
                 browser.DownloadHandler = new CefDownloadHandler(this);
                 browser.KeyboardHandler = new CefKeyboardHandler(this);
                 browser.LifeSpanHandler = new CefLifeSpanHandler(this);
                browser.RequestHandler = new Network.CefRequestHandler(this);
                 browser.JsDialogHandler = new CefJsDialogHandler(this);
                 browser.RenderProcessMessageHandler = new CefRenderProcessMessageHandler(this);

                this.Controls.Add(browser);
                this.Dock = System.Windows.Forms.DockStyle.Fill;
            }
            catch (System.Exception ex)
            {
                // Any failure while building the control surfaces as EBrowserException, with the
                // same message and the original exception as the inner exception.
                throw new EBrowserException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Subframe errors are ignored. For the main frame, the CEF error code is passed on both as
        /// its integer value and as its enum name, and the name serves as the message.
        /// </summary>
        private void Browser_LoadError(object sender, CefSharp.LoadErrorEventArgs e)
        {
            if (e.Frame.IsMain)
            {
                OnLoadError(new EBrowserLoadErrorEventArgs()
                {
                    FailedUrl = e.FailedUrl,
                    ErrorCode = (int)e.ErrorCode,
                    ErrorMessage =  e.ErrorCode.ToString()
                });
            }
        }

        /// <summary>
        /// Only the main frame counts, and it reports the document as finished before the frame.
        /// </summary>
        private void Browser_FrameLoadEnd(object sender, CefSharp.FrameLoadEndEventArgs e)
        {
            if (e.Frame.IsMain)
            {
                OnDocumentLoadFinished();
                OnFrameLoadFinished();
            }
        }

        /// <summary>
        /// When loading stops, OnLoadFinished is raised. When loading starts, OnLoadProgressChanged
        /// is raised with IsLoading true, so progress arrives as a start signal rather than as a
        /// percentage.
        /// </summary>
        private void Browser_LoadingStateChanged(object sender, CefSharp.LoadingStateChangedEventArgs e)
        {
            if (!e.IsLoading)
            {
                OnLoadFinished();
            }
            else
            {
                 EBrowserOnLoadingChangedEventArgs eBrowserOnLoadingChangedEventArgs = new EBrowserOnLoadingChangedEventArgs(this, e.IsLoading);
                OnLoadProgressChanged(eBrowserOnLoadingChangedEventArgs);
            }
        }

        /// <summary>
        /// Renders the given HTML as though it had been loaded from url.
        /// </summary>
        public void LoadHtml(string html,string url)
        {
            browser.LoadHtml(html, url);
        }

        /// <summary>
        /// The event handlers are detached before base disposal, so the Chromium control no longer
        /// calls back into this instance.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (browser != null)
            {
                browser.LoadError -= Browser_LoadError;
                browser.FrameLoadEnd -= Browser_FrameLoadEnd;
                browser.AddressChanged -= Browser_AddressChanged;
                browser.LoadingStateChanged -= Browser_LoadingStateChanged;
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Items are set only when none are pending. The context menu handler clears them when a
        /// menu is dismissed, so they apply to the next menu that opens, and a second call before
        /// then is ignored.
        /// </summary>
        public override void AddDynamicContextMenu(System.Windows.Forms.ToolStripItem[] dynamicContextMenu)
        {
            EBrowserContextMenuHandler eBrowserContextMenuHandler = this.browser.MenuHandler as EBrowserContextMenuHandler;
            if (eBrowserContextMenuHandler.DynamicContextMenuItems == null)
            {
                eBrowserContextMenuHandler.DynamicContextMenuItems = dynamicContextMenu;
            }
        }


        public override void Back()
        {
            browser.Back();
        }

        public override void Forward()
        {
           browser.Forward();
        }

        public override void ExecuteScriptAsync(string script)
        {
            browser.ExecuteScriptAsync(script);
        }

        /// <summary>
        /// Waits up to timeoutMs for the script, and -1 waits without limit. On timeout, Success is
        /// false and Message and Result are null. When the script finishes, Success is true even if
        /// the script itself failed, and CEF's message is carried in Message. Example: with
        /// timeoutMs 500, a script taking 2 seconds returns Success false after about half a
        /// second.
        /// </summary>
        public override JsResponse EvaluateScriptAsyncObject(string searchScript, int timeoutMs = -1)
        {
            var task = browser.EvaluateScriptAsync(searchScript);

            var done = task.Wait(timeoutMs);

            JsResponse jsResponse = new JsResponse
            {
                Message = done ? task.Result.Message : null,
                Result = done ? task.Result.Result : null,
                Success = done
            };

            return jsResponse;          
        }

        /// <summary>
        /// Blocks the caller until the script finishes. A failed script and a null result both
        /// yield an empty string; any other result goes through ToString, so the number 3 comes
        /// back as "3".
        /// </summary>
        public override string EvaluateScriptAsync(string searchScript)
        {
            var result = browser.EvaluateScriptAsync(searchScript).GetAwaiter().GetResult();

            if (result.Success && result.Result != null)
            {
                return result.Result.ToString();
            }

            return string.Empty;
        }

        /// <summary>
        /// Returns CEF's task for the page source without waiting on it.
        /// </summary>
        public override Task<string> GetHtml()
        {
            return browser.GetSourceAsync();
        }

        /// <summary>
        /// Without addLevel the level is absolute. With addLevel, the current level is read first,
        /// blocking until CEF answers, and level is added to it. Example: a current level of 1.0
        /// and a level of 0.5 give 1.5 with addLevel and 0.5 without.
        /// </summary>
        public override void SetZoomLevel(double level, bool addLevel = false)
        {
            double currentLevel = 0;

            if (addLevel)
            {
                currentLevel = browser.GetZoomLevelAsync().Result;
            }

            this.browser.SetZoomLevel(currentLevel + level);
        }

        public override void ShowDevTools()
        {
            browser.ShowDevTools();
        }

        public override void Load(string url)
        {
            browser.Load(url);
        }

        /// <summary>
        /// Exposes callBackObject to page scripts under callBackObjectName for asynchronous calls.
        /// </summary>
        public override void RegisterJsObject(string callBackObjectName,object callBackObject)
        {
            browser.RegisterAsyncJsObject(callBackObjectName, callBackObject, false);
        }

        public override void Focus()
        {
            browser.Focus();
        }

        public override void Refresh()
        {
            browser.Refresh();
        }

        public override bool CanGoForward()
        {
            return this.browser.CanGoForward;
        }

        public override bool CanGoBack()
        {
            return this.browser.CanGoBack;
        }

        
        private void Browser_AddressChanged(object sender, CefSharp.AddressChangedEventArgs e)
        {
            EBrowserAddressChangedEventArgs eBrowserAddressChangedEventArgs = new EBrowserAddressChangedEventArgs(this, e.Address);
            OnAddressChanged(eBrowserAddressChangedEventArgs);
        }

        /// <summary>
        /// Up searches backwards, while Down and every other key search forwards. Escape stops the
        /// search and clears the selection. Every search uses identifier 0, ignores case and starts
        /// fresh rather than continuing to a next match.
        /// </summary>
        public override void Find(string searchText, System.Windows.Forms.Keys keys)
        {
            if (keys == System.Windows.Forms.Keys.Up)
                browser.Find(0, searchText, false, false, false);
            else if (keys == System.Windows.Forms.Keys.Down)
                browser.Find(0, searchText, true, false, false);
            else if (keys == System.Windows.Forms.Keys.Escape)
                browser.StopFinding(true);
            else
                browser.Find(0, searchText, true, false, false);
        }

        public override void Print()
        {
            browser.Print();
        }

        /// <summary>
        /// Cut and Paste act on whichever frame has focus, so an iframe holding the cursor is
        /// targeted instead of the main frame.
        /// </summary>
        public override void Cut()
        {
            this.browser.GetFocusedFrame().Cut();
        }

        public override void Paste()
        {
            this.browser.GetFocusedFrame().Paste();
        }
    }
} 
