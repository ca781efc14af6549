using System.Linq;
using DotNetBrowser.Browser.Dialogs.Handlers;
using DotNetBrowser.Handlers;
using RALSAREL.Presentation.BrowserControls.Components.Browsers.EBrowserItems;

namespace RALSAREL.Presentation.BrowserControls.Components.Browsers.Browser.DnBrowser.Handler
{
    /// <summary>
    /// Forwards the browser's file chooser requests to the EBrowser's OpenFileDialogHandler.
    /// </summary>
    internal class DnbDialogHandler : IHandler<OpenFileParameters, OpenFileResponse>, IHandler<OpenMultipleFilesParameters, OpenMultipleFilesResponse>
    {
        private EBrowser Browser;
        /// <summary>
        /// Bu Sınıf, DotnetBrowser kütüphanesine ait bir fonksiyonu override eder. Yüklenecek dosya bildirisi için EBrowser'a ait bir fonksiyonu çağırır.
        /// </summary>
        /// <param name="browser">EBrowser tipinde EDotnetBrowser</param>
        public DnbDialogHandler(EBrowser browser)
        {
            Browser = browser;
        }

        public OpenFileResponse Handle(OpenFileParameters parameters)
        {
            // Single-file mode takes only the first path of the returned list.
            var selectedFile = Browser.OpenFileDialogHandler?.OnFileDialog(Browser, EBrowserDialogItem.EBrowserFileDialogMode.Open)?.FirstOrDefault();
            if (selectedFile == null)
            {
                return OpenFileResponse.Cancel();
            }
            return OpenFileResponse.SelectFile(selectedFile);
        }

        public OpenMultipleFilesResponse Handle(OpenMultipleFilesParameters parameters)
        {
            // Multiple-file mode passes the returned list as it is; no list or an empty one cancels.
            var selectedFiles = Browser.OpenFileDialogHandler?.OnFileDialog(Browser, EBrowserDialogItem.EBrowserFileDialogMode.OpenMultiple);
            if (selectedFiles == null || selectedFiles.Length == 0)
            {
                return OpenMultipleFilesResponse.Cancel();
            }
            return OpenMultipleFilesResponse.SelectFiles(selectedFiles);
        }
    }
}
