/*
 * Routes JavaScript alert and confirm dialogs from the browser engine to the application's dialog
 * handler on the owning EBrowser. Alerts are only forwarded. A confirm is accepted at once if the
 * handler says true; otherwise a Yes/No message box on the browser view decides.
 */
using DotNetBrowser.Browser.Dialogs.Handlers;
using DotNetBrowser.Handlers;
using DotNetBrowser.WinForms;

using System.Windows.Forms;

using RALSAREL.Presentation.BrowserControls.Components.Browsers;

namespace RALSAREL.Presentation.BrowserControls.Components.Browsers.Browser.DnBrowser.Handler
{
    internal class DnbJsDialogHandler : IHandler<AlertParameters>, IHandler<ConfirmParameters, ConfirmResponse>
    {
        private EBrowser Browser;

        public DnbJsDialogHandler(EBrowser browser)
        {
            Browser = browser;
        }

        public void Handle(AlertParameters parameters)
        {
            string title = parameters.Title;
            string message = parameters.Message;
            string okActionText = parameters.OkActionText;
            string Url = parameters.Url;

            Browser.JsDialogHandler?.AlertHandler(title, message, okActionText, Url);
        }

        public ConfirmResponse Handle(ConfirmParameters parameters)
        {
            string title = parameters.Title;
            string message = parameters.Message;
            string okActionText = parameters.OkActionText;
            string cancelActionText = parameters.CancelActionText;
            string url = parameters.Url;

            var result = Browser.JsDialogHandler?.ConfirmHandler(title, message, okActionText, cancelActionText, url);
            // A false or null answer, including the case where no handler is set, does not cancel
            // by itself; it falls through to the message box.
            if (result is true)
                return ConfirmResponse.Ok();

            DialogResult res = DialogResult.Cancel;
            //UI Thread'e geçerek MessageBox göstermek için
            BrowserView browserView = (Browser as EDotNetBrowser).browserView;
            // Without a view no box is shown and res stays Cancel, so the confirm is refused.
            if (browserView != null)
            {
                if (browserView.InvokeRequired)
                {
                    // Invoke blocks until the box closes on the UI thread, so res is set before it
                    // is checked below. Yes maps to Ok and No maps to Cancel.
                    browserView.Invoke(new MethodInvoker(() =>
                    {
                        res = MessageBox.Show(
                            browserView,
                            message,
                            title,
                            MessageBoxButtons.YesNo,
                            MessageBoxIcon.Question);
                    }));
                }
                else
                {
                    res = MessageBox.Show(
                        browserView,
                        message,
                        title,
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question);
                }
            }

            if (res == DialogResult.Yes)
                return ConfirmResponse.Ok();

            return ConfirmResponse.Cancel();
        }
    }
}
