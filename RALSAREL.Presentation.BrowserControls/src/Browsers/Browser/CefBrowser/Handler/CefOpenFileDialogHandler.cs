/*
 * Answers CEF file dialogs with file lists from the host file dialog handler instead of a native
 * dialog. CEF's mode is reduced to two host modes: OpenMultiple stays OpenMultiple, and every
 * other mode, including save, is passed as Open. The dialog is always reported as handled, so CEF
 * shows none of its own.
 */
using System.Collections.Generic;
using System.Linq;
using CefSharp;
using RALSAREL.Presentation.BrowserControls.Components.Browsers;
using static RALSAREL.Presentation.BrowserControls.Components.Browsers.EBrowserItems.EBrowserDialogItem;

namespace RALSAREL.Presentation.BrowserControls.Components.Browsers.Browser.CefBrowser.Handler
{
    internal class CefOpenFileDialogHandler : CefSharp.IDialogHandler
    {
        EBrowser Browser;

        public CefOpenFileDialogHandler(EBrowser browser)
        {
            this.Browser = browser;
        }

        /// <summary>
        /// The title, default path and accepted filters are not passed to the host, and the
        /// selected filter index is handed back unchanged.
        /// </summary>
        public bool OnFileDialog(IWebBrowser browserControl, IBrowser browser, CefFileDialogMode mode, string title, string defaultFilePath, List<string> acceptFilters, int selectedAcceptFilter, IFileDialogCallback callback)
        {
            EBrowserFileDialogMode fileDialogMode = EBrowserFileDialogMode.Open;

            if (mode == CefFileDialogMode.OpenMultiple)
            {
                fileDialogMode = EBrowserFileDialogMode.OpenMultiple;
            }

            var results = this.Browser.OpenFileDialogHandler?.OnFileDialog(this.Browser,fileDialogMode);

            // results is null when no host handler is set; an empty selection is passed then.
            callback.Continue(selectedAcceptFilter, results?.ToList() ?? new List<string>());

            return true;

           
        }


    }
}
