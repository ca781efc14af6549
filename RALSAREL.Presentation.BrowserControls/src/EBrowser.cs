/*
 * Defines the abstract base for the embedded browser controls: a WinForms UserControl that fixes
 * the navigation, scripting and editing surface that each subclass implements. It also holds the
 * handler slots that callers assign, and raises shared events through protected On... helpers that
 * subclasses call. Named script files read from disk are kept and run again on every document
 * load, before DocumentFrameLoadFinished subscribers are notified. JsResponse is the return type
 * of EvaluateScriptAsyncObject.
 */
using System.Collections.Generic;
using System.IO;
using RALSAREL.Entegration.Medula.Helper.BaseHelpers;
using RALSAREL.Presentation.BrowserControls.Components.Browsers.Browser;
using RALSAREL.Presentation.BrowserControls.Components.Browsers.Browser.Scripts;
using RALSAREL.Presentation.BrowserControls.Components.Browsers.EBrowserItems;
using RALSAREL.Presentation.BrowserControls.Components.Browsers.Exception;
using RALSAREL.Presentation.BrowserControls.Components.Interface.EventsArg;
using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using RALSAREL.Presentation.BrowserControls.Components.Browsers;
using RALSAREL.Presentation.BrowserControls.Components.Browsers.EventsArg;
using IBrowserDownloadHandler = RALSAREL.Presentation.BrowserControls.Components.Browsers.IBrowserHandler.IBrowserDownloadHandler;
using IBrowserOpenFileDialogHandler = RALSAREL.Presentation.BrowserControls.Components.Browsers.IBrowserHandler.IBrowserOpenFileDialogHandler;
using IBrowserJsDialogHandler = RALSAREL.Presentation.BrowserControls.Components.Browsers.IBrowserHandler.IBrowserJsDialogHandler;
using IBrowserRenderProcessMessageHandler = RALSAREL.Presentation.BrowserControls.Components.Browsers.IBrowserHandler.IBrowserRenderProcessMessageHandler;
using IEBrowser = RALSAREL.Presentation.BrowserControls.Components.Browsers.IEBrowser;
namespace RALSAREL.Presentation.BrowserControls.Components
{
    public abstract class EBrowser : System.Windows.Forms.UserControl, IEBrowser
    {
        /// <summary>
        /// Public handler slots with no defaults; they stay null until assigned, and this class
        /// only stores them.
        /// </summary>
        public IBrowserKeyboardHandler KeyboardHandler;

        public IBrowserDownloadHandler DownloadHandler;
        public IBrowserPopupHandler LifeSpanHandler;
        public IBrowserRequestHandler RequestHandler;
        public IBrowserOpenFileDialogHandler OpenFileDialogHandler;

        public IBrowserJsDialogHandler JsDialogHandler;
        public IBrowserRenderProcessMessageHandler RenderProcessMessageHandler;

        public abstract bool IsLoading { get; }
        public abstract string Address { get; }
        public abstract void AddDynamicContextMenu(ToolStripItem[] dynamicContextMenu);
        public abstract bool CanGoForward();
        public abstract bool CanGoBack();
        public abstract void Back();
        public abstract JsResponse EvaluateScriptAsyncObject(string searchScript, int timeoutMs = -1);
        public abstract string EvaluateScriptAsync(string searchScript);
        public abstract void ExecuteScriptAsync(string script);
        public abstract void Forward();
        public abstract Task<string> GetHtml();
        public abstract void SetZoomLevel(double level, bool addLevel = false);
        public abstract void Load(string url);
        public abstract void RegisterJsObject(string callBackObjectName, object callBackObject);
        /// <summary>
        /// "new" hides Control.Focus and Control.Refresh, so a call through a Control or
        /// UserControl reference runs the base method, not the subclass override.
        /// </summary>
        public new abstract void Focus();
        public new abstract void Refresh();
        public abstract void Find(string searchText, Keys key);
        public abstract void ShowDevTools();
        public abstract void Print();
        public abstract void Cut();
        public abstract void Paste();

        public event EventHandler<EBrowserAddressChangedEventArgs> AddressChanged;
        public event EventHandler DocumentFrameLoadFinished;
        public event EventHandler FrameLoadFinished;
        public event EventHandler LoadFinished;

        public event EventHandler<EBrowserLoadErrorEventArgs> LoadError;
        public event EventHandler<EBrowserOnLoadingChangedEventArgs> LoadProgressChanged;

        public event EventHandler PressKeyEvent;
        public bool IsShowPopup { get; set; }
        /// <summary>
        /// Maps a script name to its file content; ImportLibrary fills it and ImportScripts replays
        /// it on every document load.
        /// </summary>
        protected Dictionary<string, string> Scripts = new Dictionary<string, string>();
        protected EBrowser(bool isShowPopup)
        {
            IsShowPopup = isShowPopup;
        }

        public void ImportLibrary(ScriptFile scriptFile)
        {
            // Looks for the file named by scriptFile.Name under Resources/MedulaFiles/Script; a
            // missing file is skipped silently.
            var liveUrl = BasicHelper.GetDirectory("Resources/MedulaFiles/Script", scriptFile.Name);
            if (File.Exists(liveUrl))
            {
                var jsContent = System.IO.File.ReadAllText(liveUrl);
                // Dictionary.Add throws ArgumentException if a script with the same name was
                // already imported, so each name can be imported once per browser instance.
                Scripts.Add(scriptFile.Name, jsContent);
            }

        }

        protected void ImportScripts()
        {
            foreach (var script in Scripts.Values)
            {
                // Blank contents are skipped rather than sent to the page.
                if (!string.IsNullOrWhiteSpace(script)) { ExecuteScriptAsync (script); }
            }
        }

        protected void OnAddressChanged(EBrowserAddressChangedEventArgs arg)
        {
            AddressChanged?.Invoke(this, arg);
        }
        protected void OnLoadProgressChanged(EBrowserOnLoadingChangedEventArgs arg)
        {
            // The progress and load-finished events pass null as sender, unlike AddressChanged and
            // LoadError, so their subscribers cannot use sender to find the browser.
            LoadProgressChanged?.Invoke(null, arg);
        }
        protected void OnLoadFinished()
        {
            LoadFinished?.Invoke(null, null);
        }
        protected void OnFrameLoadFinished()
        {
            FrameLoadFinished?.Invoke(null, null);
        }
        protected void OnDocumentLoadFinished()
        {
            // Scripts are run before subscribers are notified, so DocumentFrameLoadFinished
            // handlers act on a page that has already been sent the imported scripts.
            ImportScripts();
            DocumentFrameLoadFinished?.Invoke(null, null);

        }
        /// <summary>
        /// Marked protected internal so that other code in this assembly can also report load
        /// errors.
        /// </summary>
        protected internal void OnLoadError(EBrowserLoadErrorEventArgs args)
        {
            LoadError?.Invoke(this, args);
        }
        public void OnPressKeyEvent(KeyPressObject keyPressObject)
        {
            // The key data travels as the sender with null event args, so subscribers must cast
            // sender to KeyPressObject.
            PressKeyEvent?.Invoke(keyPressObject, null);
        }
        /// <summary>
        /// Explicit interface member that forwards to Control.IsDisposed.
        /// </summary>
        bool IEBrowser.IsDisposed => IsDisposed;
    }

    public class JsResponse
    {
        public string Message { get; set; }
        public bool Success { get; set; }
        public object Result { get; set; }
    }
}
