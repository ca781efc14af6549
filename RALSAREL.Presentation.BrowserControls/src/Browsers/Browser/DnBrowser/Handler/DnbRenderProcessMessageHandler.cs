/*
 * After a document finishes loading in the main frame, asks the application for a script for the
 * current URL and runs it in the page. Child frames are ignored, and a null or empty script skips
 * evaluation.
 */
using DotNetBrowser.Handlers;
using DotNetBrowser.Js;
using DotNetBrowser.Navigation.Events;
using DotNetBrowser.Navigation.Handlers;

namespace RALSAREL.Presentation.BrowserControls.Components.Browsers.Browser.DnBrowser.Handler
{
    internal class DnbRenderProcessMessageHandler
    {
        EBrowser Browser;
        public string Address = string.Empty;
        public string Script = string.Empty;

        public DnbRenderProcessMessageHandler(EBrowser browser)
        {
            Browser = browser;
        }

        public void HandleFrameDocumentLoadFinished(object sender, FrameDocumentLoadFinishedEventArgs e)
        {
            if (e.Frame.IsMain)
            {
                string makeModule = Browser.RenderProcessMessageHandler?.OnContextCreatedScript(e.Browser.Url);
                if (!string.IsNullOrEmpty(makeModule))
                {
                    // The returned task is not awaited, so the handler returns before the script
                    // finishes.
                    Browser.EvaluateScriptAsync(makeModule);
                }
            }
        }
    }
}
