/*
 * Wraps a DotNetBrowser Chromium browser in a WinForms control that implements the EBrowser
 * abstraction. The constructor gets a shared engine from DnbEngine and creates a profile and
 * browser for this instance. It hosts the browser in a BrowserView and attaches project handlers
 * for context menus, downloads, popups, keys, JS dialogs, network traffic and error pages. Browser
 * navigation events are turned into EBrowser address, progress and load-finished notifications,
 * and an isLoading flag is set by progress events and cleared on LoadFinished. The navigation,
 * scripting, zoom, find, print and editing overrides forward to the browser, its main frame or its
 * focused frame, and Dispose undoes the setup. A CefSharp-based control marked Obsolete follows,
 * with its own context-menu handler and request context.
 */
using System;
using DotNetBrowser.Browser;
using DotNetBrowser.Browser.Handlers;
using DotNetBrowser.Downloads.Handlers;
using DotNetBrowser.Engine;
using DotNetBrowser.Frames;
using DotNetBrowser.Handlers;
using DotNetBrowser.Input.Keyboard.Events;
using DotNetBrowser.Js;
using DotNetBrowser.Logging;
using DotNetBrowser.Navigation.Events;
using DotNetBrowser.Navigation.Handlers;
using DotNetBrowser.Passwords.Handlers;
using DotNetBrowser.Profile;
using DotNetBrowser.Search;
using DotNetBrowser.WinForms;
using DotNetBrowser.Zoom;
using RALSAREL.Common.Objects.Logs;
using RALSAREL.Presentation.BrowserControls.Components.Browsers.Browser.DnBrowser;
using RALSAREL.Presentation.BrowserControls.Components.Browsers.Browser.DnBrowser.Handler;
using RALSAREL.Presentation.BrowserControls.Components.Browsers.Browser.Scripts;
using RALSAREL.Presentation.BrowserControls.Components.Browsers.EBrowserItems;
using RALSAREL.Presentation.BrowserControls.Components.Browsers.Exception;
using RALSAREL.Presentation.BrowserControls.Components.Interface.EventsArg;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using RALSAREL.Presentation.BrowserControls.Components.Browsers.EventsArg;
using IEBrowser = RALSAREL.Presentation.BrowserControls.Components.Browsers.IEBrowser;

namespace RALSAREL.Presentation.BrowserControls.Components
{
    /// <summary>
    /// Every override dereferences browser, so members work only on an instance whose constructor
    /// finished; a failing constructor throws and leaves no instance.
    /// </summary>
    internal class EDotNetBrowser : EBrowser
    {
        /// <summary>
        /// The logger name comes from the declaring type through reflection, so entries carry the
        /// class name.
        /// </summary>
        private static readonly RalsarelLogger Log = RalsarelLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType.Name);

        public const string Version2201 = "2.20.1";
        public const string Version2273 = "2.27.3";

        /// <summary>
        /// Readonly, so it is assigned only in the constructor; every override reaches the page
        /// through it.
        /// </summary>
        public readonly DotNetBrowser.Browser.IBrowser browser;
        private readonly IEngine engine;

        /// <summary>
        /// Static and shared by all instances: a browser is added just before its first LoadUrl and
        /// removed in Dispose only while it is still alive.
        /// </summary>
        private static List<DotNetBrowser.Browser.IBrowser> ActiveBrowsers = new List<DotNetBrowser.Browser.IBrowser>();
        public BrowserView browserView;
        private DotNetBrowser.Profile.IProfile profile;
        private DnbContextMenuHandler contextMenuHandler;
        /// <summary>
        /// Defaults to Separate; as a public field, callers can change it after construction.
        /// </summary>
        public EBrowserPopupSeparateState ralsarelPopupSeparate = EBrowserPopupSeparateState.Separate;
        /// <summary>
        /// Read from app settings when the instance is created; CheckLogging tests only for a
        /// non-blank value, so any text, even "false", turns logging on.
        /// </summary>
        public string LoggingEnabled = ConfigurationManager.AppSettings["DnbLoggingEnabled"];
        /// <summary>
        /// Throws EBrowserException on setup failure; UnauthorizedAccessException and
        /// ObjectDisposedException are passed through for the factory to translate.
        /// </summary>
        public EDotNetBrowser(string url, bool isShowPopup) : base(isShowPopup)
        {
            try
            {
                // Runs before GetEngine, so the logger settings are in place when the engine is
                // obtained.
                CheckLogging();
                browserView = new BrowserView
                {
                    Dock = DockStyle.Fill,
                };

                // The engine is not owned by this control: Dispose removes only this control's
                // profile from it and never disposes the engine.
                engine = DnbEngine.GetEngine();

                // Each control gets its own profile named by its hash code, keeping cookies and
                // storage separate between instances.
                profile = engine.Profiles.Create(this.GetHashCode().ToString());
                // Together with the SavePasswordHandler below, which always answers Ignore, the
                // browser neither autofills forms nor offers to store passwords.
                profile.Preferences.AutofillEnabled = false;
                browser = profile.CreateBrowser();

                this.Controls.Add(browserView);
                this.Dock = DockStyle.Fill;
                // The view is added to Controls first and then bound to the browser, so page
                // rendering appears in this control.
                browserView.InitializeFrom(browser);

                contextMenuHandler = new DnbContextMenuHandler(this);
                // The handler is kept in a field because AddDynamicContextMenu later assigns its
                // extra menu items.
                browser.ShowContextMenuHandler = new AsyncHandler<ShowContextMenuParameters, ShowContextMenuResponse>(contextMenuHandler.ShowMenu);

                browser.Passwords.SavePasswordHandler = new Handler<SavePasswordParameters, SavePasswordResponse>(p => SavePasswordResponse.Ignore);
                browser.StartDownloadHandler = new DnbDownloadHandler(this);
                var lifeSpanHandler = new DnbPopupHandler(this, browser);

                // Every popup request is delegated to DnbPopupHandler.CreateAndOpen, while opening
                // the created popup goes through OpenPopupHandler with this control's view.
                browser.CreatePopupHandler = new Handler<CreatePopupParameters, CreatePopupResponse>(p => lifeSpanHandler.CreateAndOpen(p));
                browser.OpenPopupHandler = new OpenPopupHandler(this, browserView);
                

                DnbRenderProcessMessageHandler renderProcessMessageHandler = new DnbRenderProcessMessageHandler(this);
                var requestHandler = new DnbRequestHandler(this);


                // The render-process handler is subscribed first, so it runs before this control
                // raises its own document-loaded events.
                browser.Navigation.FrameDocumentLoadFinished += renderProcessMessageHandler.HandleFrameDocumentLoadFinished; //FrameDocumentLoadFinished's Target
                browser.Navigation.FrameDocumentLoadFinished += Navigation_FrameDocumentLoadFinished;

                browser.Navigation.LoadProgressChanged += Navigation_LoadProgressChanged;

                browser.Navigation.FrameLoadFinished += Navigation_FrameLoadFinished;
                browser.Navigation.LoadFinished += Navigation_LoadFinished;

                browser.Navigation.ShowNetErrorPageHandler = requestHandler.CreateNetErrorPageHandler();
                browser.Navigation.ShowHttpErrorPageHandler = requestHandler.CreateHttpErrorPageHandler();
                // These hooks sit on the network of this control's own profile, so they receive
                // the traffic of this instance.
                browser.Profile.Network.ResponseBytesReceived += requestHandler.Network_ResponseBytesReceived;
                browser.Profile.Network.RequestCompleted += requestHandler.RequestCompleted;
                browser.Profile.Network.StartTransactionHandler = requestHandler.CreateStartTransactionHandler();

                var dnBrowserKeyboardHandler = new DnbKeyboardHandler(this);
                // Each key press is handed to DnbKeyboardHandler, and the InputEventResponse it
                // returns is what the browser acts on for that key.
                browser.Keyboard.KeyPressed.Handler = new Handler<IKeyPressedEventArgs, DotNetBrowser.Input.InputEventResponse>(e =>
                {
                    return dnBrowserKeyboardHandler.OnPressKey(e);
                });



                var jsDialogHandler = new DnbJsDialogHandler(this);
                // Only confirm dialogs are routed to DnbJsDialogHandler; other JavaScript dialog
                // kinds keep the library's default handling.
                browser.JsDialogs.ConfirmHandler = jsDialogHandler;


                // Tracked before loading the URL so the instance is registered even if navigation
                // events fire immediately.
                ActiveBrowsers.Add(browser);
                // Navigation starts last, after every handler and event is attached, so no early
                // event is missed.
                browser.Navigation.LoadUrl(url);

            }
            catch (System.UnauthorizedAccessException ex)
            {
                
                throw ex;
            }
            catch (ObjectDisposedException ex)
            {
                // Reports which of engine, browser and profile were already disposed; any that
                // were never assigned show as empty.
                bool? engineDisposed = ((DotNetBrowser.IAutoDisposable)engine)?.IsDisposed;
                bool? browserDisposed = ((DotNetBrowser.IAutoDisposable)browser)?.IsDisposed;
                bool? profileDisposed = ((DotNetBrowser.IAutoDisposable)profile)?.IsDisposed; 

                string disposedState = $"Dispose olmuş, yeniden oluşturulması gerekiyor. engineDisposed :{engineDisposed},browserDisposed :{browserDisposed},profileDisposed:{profileDisposed}";
                // The new exception keeps the original object name and appends the disposal state
                // to the original message.
                throw new ObjectDisposedException(ex.ObjectName, ex.Message + " - " + disposedState);
            }
            catch (ChromiumBinariesMissingException exB)
            {
                // Missing Chromium binaries get their own message; every other failure falls
                // through to the general catch below.
                throw new EBrowserException("Tarayıcı yeniden başladığında aynı hatayı alıyorsanız lütfen uygulamayı yeniden başlatın. ", exB);
            }
            catch (Exception e)
            {
                // Any other exception, including one thrown by a handler constructor, is wrapped
                // in EBrowserException with the original as the inner exception.
                throw new EBrowserException("Sayfa açılırken bir hata oluştu.\nLütfen teknik ekip ile iletişime geçin.", e);
            }
        }

        /// <summary>
        /// Sets the process-wide LoggerProvider instance, so once any control enables logging, it
        /// stays on for all of them, and output goes to DnbEngine.DnbLogFile.
        /// </summary>
        private void CheckLogging()
        {
            if (!string.IsNullOrWhiteSpace(LoggingEnabled))
            {
                LoggerProvider.Instance.Level = SourceLevels.Verbose;
                LoggerProvider.Instance.FileLoggingEnabled = true;
                LoggerProvider.Instance.OutputFile = DnbEngine.DnbLogFile;
            }
        }

        private void Navigation_FrameDocumentLoadFinished(object sender, FrameDocumentLoadFinishedEventArgs e)
        {
            // Loads in iframes are ignored. The reported address is e.Browser.Url, the browser's
            // current URL, not the frame's.
            if (e.Frame.IsMain)
            {
                EBrowserAddressChangedEventArgs arg = new EBrowserAddressChangedEventArgs(this, e.Browser.Url);
                OnAddressChanged(arg);
                OnDocumentLoadFinished();
            }
        }

        private void Navigation_FrameLoadFinished(object sender, FrameLoadFinishedEventArgs e)
        {
            if (e.Frame.IsMain)
            {
                OnFrameLoadFinished();
            }
        }

        private void Navigation_LoadFinished(object sender, LoadFinishedEventArgs e)
        {
            // Clears the flag set by progress events, so IsLoading turns false once the whole load
            // ends.
            isLoading = false;
            OnLoadFinished();
        }

        private void Navigation_LoadProgressChanged(object sender, LoadProgressChangedEventArgs e)
        {
            // Only progress below 1.0 is forwarded; Convert.ToBoolean maps 0 to false and any
            // partial progress to true.
            if (e.Progress < 1.0)
            {
                // Set on every progress value below 1.0, including 0, so IsLoading is true from
                // the first progress event.
                isLoading = true;
                EBrowserOnLoadingChangedEventArgs arg = new EBrowserOnLoadingChangedEventArgs(this, Convert.ToBoolean(e.Progress));
                OnLoadProgressChanged(arg);
            }
        }

        private bool isLoading;
        /// <summary>
        /// Follows navigation events only: it is false until the first progress event after
        /// construction.
        /// </summary>
        public override bool IsLoading => isLoading;
        /// <summary>
        /// Read live from the browser on each access, so it reflects redirects without waiting for
        /// an event.
        /// </summary>
        public override string Address => browser.Url;

        public override void Back()
        {
            browser.Navigation.GoBack();
        }

        /// <summary>
        /// Returns only after the wait ends. A timeoutMs of 0 checks once without waiting, and
        /// Message is always empty. If the script's task faults, Wait throws instead of returning
        /// Success false.
        /// </summary>
        public override JsResponse EvaluateScriptAsyncObject(string searchScript, int timeoutMs = -1)
        {
            Task<object> response = browser.MainFrame.ExecuteJavaScript<object>(searchScript);
            // With the default timeout of -1 this blocks until the script finishes; on timeout,
            // Result is left empty.
            var hasExecuted = response.Wait(timeoutMs);
            return new JsResponse
            {
                Message = "",
                Result = hasExecuted ? response.Result : null,
                Success = hasExecuted
            };
        }

        public override string EvaluateScriptAsync(string searchScript)
        {
            Task<object> response = browser.MainFrame.ExecuteJavaScript(searchScript);
            // Blocks the calling thread on Result until the script completes; a null result gives
            // an empty string.
            if (response == null || response.Result == null)
            {
                return string.Empty;
            }

            // The script result is converted with ToString, so a numeric result of 3 comes back as
            // its string form.
            return response.Result.ToString();
        }

        public override void ExecuteScriptAsync(string script)
        {
            // Returns without waiting for the script or observing its result.
            browser.MainFrame.ExecuteJavaScript(script);
        }

        public override void Forward()
        {
            browser.Navigation.GoForward();
        }

        public override Task<string> GetHtml()
        {
            // Reads the HTML on a thread-pool task, so callers await it instead of blocking the UI
            // thread.
            Task<string> task = new Task<string>(() => { return browser.MainFrame?.Html; });
            task.Start();
            // The returned task is already started, so callers must await it and not call Start
            // again.
            return task;
        }

        public override void Load(string url)
        {
            browser.Navigation.LoadUrl(url);
        }
        public override void SetZoomLevel(double level, bool addLevel = false)
        {
            // The level is divided by 10, e.g. level 5 sets zoom 0.5; with addLevel it is added to
            // the current zoom.
            double presentLevel = 0;
            if (addLevel)
            {
                // Example: with addLevel true, a current zoom of 1.0 and level 2, the new zoom is
                // 1.0 + 0.2 = 1.2; a negative level zooms out.
                presentLevel = browser.Zoom.Level.Value;
            }
            browser.Zoom.Level = Level.Create(presentLevel+(level / 10));
        }
        public override void RegisterJsObject(string callBackObjectName, object callBackObject)
        {
            // Replaces any previous inject handler, so only the most recently registered object is
            // put on window in each new frame.
            browser.InjectJsHandler = new Handler<InjectJsParameters>(args =>
            {
                // For each frame the browser injects into, the frame's window object is fetched by
                // evaluating "window", waiting on Result, and then the callback object is set as a
                // property under the given name.
                args.Frame.ExecuteJavaScript<IJsObject>("window").Result.Properties[callBackObjectName] = callBackObject;
            });
        }

        public override void Focus()
        {
            // Focuses both the browser and its hosting view, so keyboard input reaches the page.
            browser.Focus();
            browserView.Focus();
        }

        public override void Refresh()
        {
            browser.Navigation.Reload();
        }

        public override bool CanGoForward()
        {
            return browser.Navigation.CanGoForward();
        }
        public override bool CanGoBack()
        {
            return browser.Navigation.CanGoBack();
        }

        public override void ShowDevTools()
        {
            browser.DevTools.Show();
        }

        public override void Cut()
        {
            // Acts on the focused frame, so with an iframe focused the cut applies there rather
            // than to the main page.
            browser.FocusedFrame.Execute(EditorCommand.Cut());
        }

        public override void Paste()
        {
            browser.FocusedFrame.Execute(EditorCommand.Paste());
        }

        public override void Find(string searchText, Keys keys)
        {
            if (keys == Keys.Escape)
            {
                // Escape ends the search and leaves the current match selected, without starting a
                // new search.
                browser.TextFinder.StopFinding(StopFindAction.KeepSelection);
                return;
            }

            // Up arrow searches backward; every other key except Escape searches forward.
            var direction = keys == Keys.Up ? Direction.Backward : Direction.Forward;

            var findOptions = new FindOptions(false, direction);

            // Reading Result blocks the caller until the find operation completes.
            var task = browser.TextFinder.Find(searchText, findOptions).Result;
        }

        public override void Print()
        {

            // Selection-only printing relies on printSelection from the common script; the HTML is
            // sent as Base64 so quotes and line breaks cannot break the script string.
            if (Scripts.ContainsKey(ScriptLibraries.RalsarelCommon.Name))
            {
                if (!string.IsNullOrEmpty(browser.MainFrame?.SelectedHtml))
                {
                    string selectedHtml = browser.MainFrame?.SelectedHtml;
                    string base64String = Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(selectedHtml));

                    // Blocks until printSelection returns, then Print ends without printing the
                    // whole page.
                    EvaluateScriptAsync("printSelection('" + base64String + "');");

                    return;
                }

            }

            // Reached when the common script library is not registered or nothing is selected;
            // with no main frame nothing is printed.
            browser.MainFrame?.Print();
        }

        public override void AddDynamicContextMenu(ToolStripItem[] dynamicContextMenu)
        {
            // Only the first assignment takes effect; later calls are ignored while items are
            // already set.
            if (contextMenuHandler.DynamicContextMenuItems == null)
            {
                contextMenuHandler.DynamicContextMenuItems = dynamicContextMenu;
            }
        }

        /// <summary>
        /// Handlers are detached and the profile removed only while the browser is still alive; the
        /// browser and view are disposed in either case.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (browser != null && browser.Navigation != null && !browser.IsDisposed)
            {
                // Removed from the shared static list before teardown, keeping it in step with the
                // Add made in the constructor.
                ActiveBrowsers.Remove(browser);

                browser.Navigation.LoadProgressChanged -= Navigation_LoadProgressChanged;

                browser.Navigation.FrameDocumentLoadFinished -= Navigation_FrameDocumentLoadFinished;
                browser.Navigation.FrameLoadFinished -= Navigation_FrameLoadFinished;
                browser.Navigation.LoadFinished -= Navigation_LoadFinished;

                browser.Navigation.FrameDocumentLoadFinished -=
                   Navigation_FrameDocumentLoadFinished;
                browser.Navigation.FrameLoadFinished -= Navigation_FrameLoadFinished;

                // Removes this control's profile from the shared engine, so profiles named by hash
                // code are cleaned up with each control.
                engine.Profiles.Remove(profile);
            }

            browser?.Dispose();
            browserView?.Dispose();
            // The base control is disposed last, after the browser and the view it hosts.
            base.Dispose(disposing);
        }
    }

    [Obsolete("Bunun yerine EBrowser kullanılmalı...")]
    public class RalsarelBrowser : CefSharp.WinForms.ChromiumWebBrowser
    {
        /// <summary>
        /// Chains to the address constructor with null, so no page is given at creation.
        /// </summary>
        public RalsarelBrowser() : this(null)
        {
        }

        public RalsarelBrowser(string address) : base(address)
        {
            // Each instance gets a new request context built from default settings, separate from
            // the global context.
            MenuHandler = new RalsarelBorowserContextMenuHandler();
            RequestContext = new CefSharp.RequestContext(new CefSharp.RequestContextSettings());
        }

        /// <summary>
        /// The base method is not called, so ControlRemoved handlers are not raised for this
        /// control.
        /// </summary>
        protected override void OnControlRemoved(ControlEventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

    }
}
