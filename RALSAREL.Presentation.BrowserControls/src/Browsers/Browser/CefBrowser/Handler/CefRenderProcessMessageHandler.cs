/*
 * Injects a script chosen by the host into each new JavaScript context. When CEF creates a context
 * for a frame, the host handler on EBrowser is asked for a script for the control's current
 * address. A non-empty script is then run in that frame.
 */
using CefSharp;

namespace RALSAREL.Presentation.BrowserControls.Components.Browsers.Browser.CefBrowser.Handler
{
    internal class CefRenderProcessMessageHandler : IRenderProcessMessageHandler
    {
        EBrowser Browser;
        public CefRenderProcessMessageHandler(EBrowser browser)
        {
            this.Browser = browser;
        }

        public string Address = string.Empty;

        public string Script = string.Empty;


        public void OnContextCreated(IWebBrowser browserControl, IBrowser browser, IFrame frame)
        {
            string script = this.Browser.RenderProcessMessageHandler?.OnContextCreatedScript(browserControl.Address);

            if (!string.IsNullOrEmpty(script))
            {
                // "about:blank" and 0 are only the script URL and start line that CEF reports for
                // this script.
                frame.ExecuteJavaScriptAsync(script, "about:blank", 0);
            }

        }

        public void OnFocusedNodeChanged(IWebBrowser browserControl, IBrowser browser, IFrame frame, IDomNode node)
        {
            
        }
    }
}
