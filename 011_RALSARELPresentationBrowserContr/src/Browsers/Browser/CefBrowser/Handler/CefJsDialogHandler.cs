using CefSharp;
using System.Windows.Forms;


namespace RALSAREL.Presentation.BrowserControls.Components.Browsers.Browser.CefBrowser.Handler
{
    /// <summary>
    /// Forwards alert and confirm dialogs to the host JsDialogHandler instead of showing them
    /// itself.
    /// </summary>
    internal class CefJsDialogHandler : IJsDialogHandler
    {
        ECefSharpBrowser Browser;
        public CefJsDialogHandler(ECefSharpBrowser browser)
        {
            this.Browser = browser;           
        }

        public void OnDialogClosed(IWebBrowser browserControl, IBrowser browser)
        {
        }

        public bool OnJSBeforeUnload(IWebBrowser browserControl, IBrowser browser, string message, bool isReload, IJsDialogCallback callback)
        {
            return false;
        }

        public bool OnJSDialog(IWebBrowser browserControl, IBrowser browser, string originUrl, string acceptLang, CefJsDialogType dialogType, string messageText, string defaultPromptText, IJsDialogCallback callback, ref bool suppressMessage)
        {
            
            if (dialogType == CefJsDialogType.Alert)
            {
                this.Browser.JsDialogHandler?.AlertHandler(string.Empty, messageText, string.Empty, originUrl);
            }
            else if (dialogType == CefJsDialogType.Confirm)
            {
                var result = this.Browser.JsDialogHandler?.ConfirmHandler(string.Empty, messageText, string.Empty, string.Empty, originUrl);
                // Only a true answer continues the callback; false or no handler leaves it
                // uncalled.
                if (result != null && result.Value)
                {
                    callback.Continue(true);
                }
            }


            // Returning false lets CEF handle the dialog by default even after the host was
            // notified.
            return false;
        }

        public void OnResetDialogState(IWebBrowser browserControl, IBrowser browser)
        {

        }
    }
}
