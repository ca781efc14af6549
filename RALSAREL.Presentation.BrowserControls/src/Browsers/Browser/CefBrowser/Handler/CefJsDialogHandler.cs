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
            
            if (dialogType == CefJsDialogType.Alert && this.Browser.JsDialogHandler != null)
            {
                this.Browser.JsDialogHandler?.AlertHandler(string.Empty, messageText, string.Empty, originUrl);
                callback.Continue(true);
                return true;
            }
            else if (dialogType == CefJsDialogType.Confirm)
            {
                var result = this.Browser.JsDialogHandler?.ConfirmHandler(string.Empty, messageText, string.Empty, string.Empty, originUrl);
                // Only a true answer continues the callback and takes the dialog; false or no
                // handler leaves it to CEF, which asks the user, as the DotNetBrowser handler does.
                if (result != null && result.Value)
                {
                    callback.Continue(true);
                    return true;
                }
            }


            // Returning false lets CEF handle the dialog by default when no host handler took it.
            return false;
        }

        public void OnResetDialogState(IWebBrowser browserControl, IBrowser browser)
        {

        }
    }
}
