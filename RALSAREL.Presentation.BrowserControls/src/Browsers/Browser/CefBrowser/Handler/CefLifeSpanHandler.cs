/*
 * Routes CEF popup and close callbacks to the host popup handler set on EBrowser. When the host
 * accepts a popup, it is not opened in a new window; its URL is loaded into the current control
 * instead. Creation and close events are passed on, and the latest CEF control and browser objects
 * are kept in properties.
 */
using CefSharp;
using System;

namespace RALSAREL.Presentation.BrowserControls.Components.Browsers.Browser.CefBrowser.Handler
{
    internal class CefLifeSpanHandler : CefSharp.ILifeSpanHandler
    {
        EBrowser Browser;
        public CefLifeSpanHandler(EBrowser browser)
        {
            this.Browser = browser;
        }

        public event Action popup_request;

        public CefSharp.IWebBrowser browser_control { get; set; }

        public CefSharp.IBrowser i_browser { get; set; }

        public bool OnBeforePopup(IWebBrowser browserControl, IBrowser browser, IFrame frame, string targetUrl, string targetFrameName, WindowOpenDisposition targetDisposition, bool userGesture, IPopupFeatures popupFeatures, IWindowInfo windowInfo, IBrowserSettings browserSettings, ref bool noJavascriptAccess, out IWebBrowser newBrowser)
        {
            // With no handler, or a false answer, CEF opens the popup in its usual way. When the
            // host answers true, the target URL loads in this control and returning true stops
            // CEF's own popup.
            if (this.Browser.LifeSpanHandler?.OnBeforePopup() == null || !this.Browser.LifeSpanHandler.OnBeforePopup())
            {
                newBrowser = null;
                return false;
            }

            browserControl.Load(targetUrl);

            newBrowser = null;
            this.i_browser = browser;

            return true;
        }

        /// <summary>
        /// Returns true only when a host handler exists and answers true. Otherwise it returns
        /// false, leaving CEF's default close behavior.
        /// </summary>
        public bool DoClose(IWebBrowser browserControl, IBrowser browser)
        {
            return this.Browser.LifeSpanHandler?.DoClose() != null && this.Browser.LifeSpanHandler.DoClose();
        }

        public void OnBeforeClose(IWebBrowser browserControl, IBrowser browser)
        {
            browserControl = null;
            this.Browser.LifeSpanHandler?.OnBeforeClose();

        }

        /// <summary>
        /// Keeps the newest control and browser objects before notifying the host.
        /// </summary>
        public void OnAfterCreated(IWebBrowser browserControl, IBrowser browser)
        {
            this.browser_control = browserControl;
            this.i_browser = browser;
            this.Browser.LifeSpanHandler?.OnAfterCreated();
        }
    }
}
