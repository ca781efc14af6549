/*
 * Connects CEF download callbacks to the host download handler set on EBrowser. Before a download
 * starts, the item is wrapped in an EBrowserDownloadItem, and the host decides whether to go on
 * and may rename the file. Progress updates, cancellations and completion are then reported to the
 * same host handler. Without a host handler, no download is continued.
 */
using CefSharp;
using RALSAREL.Presentation.BrowserControls.Components.Browsers.EBrowserItems;

namespace RALSAREL.Presentation.BrowserControls.Components.Browsers.Browser.CefBrowser.Handler
{
    internal class CefDownloadHandler : CefSharp.IDownloadHandler
    {
        EBrowser Browser;
        
        public CefDownloadHandler(EBrowser browser)
        {
            this.Browser = browser;
        }

        /// <summary>
        /// Only a true answer from StartDownload continues the download. False, or no handler at
        /// all, leaves the callback uncalled, so the download does not proceed.
        /// </summary>
        public void OnBeforeDownload(IBrowser browser, DownloadItem downloadItem, IBeforeDownloadCallback callback)
        {

            EBrowserDownloadItem eBrowserDownloadInfo = new EBrowserDownloadItem
            {
                Browser = this.Browser,

                Info = new EBrowserDownloadInfo()
                {
                    FullPath = downloadItem.FullPath,
                    SuggestedFileName = downloadItem.SuggestedFileName
                },

                State = downloadItem.IsInProgress ? EBrowserDownloadState.InProgress : EBrowserDownloadState.Cancelled,

                IsDisposed = callback.IsDisposed

            };
            

            // result is a nullable bool and is null when no host handler is set.
            var result = this.Browser.DownloadHandler?.StartDownload(eBrowserDownloadInfo);

            if (result == true)
            {
                // The host may have changed Info.SuggestedFileName, and that name becomes the
                // target file. Passing false suppresses the save dialog.
                downloadItem.SuggestedFileName = eBrowserDownloadInfo.Info.SuggestedFileName;
                callback.Continue(downloadItem.SuggestedFileName, false);
            }
                             
        }

        /// <summary>
        /// Updates are sorted in order: an item in progress is sent as a bare signal, a disposed
        /// callback or an incomplete item counts as a cancellation, and only the rest are reported
        /// as complete.
        /// </summary>
        public void OnDownloadUpdated(IBrowser browser, DownloadItem downloadItem, IDownloadItemCallback callback)
        {
            if (downloadItem.IsInProgress)
            {
                this.Browser.DownloadHandler?.UpdatedDownload();
                return;
            }

            // A disposed callback or an unfinished item after progress ends is reported as a cancellation.
            if (callback.IsDisposed || !downloadItem.IsComplete)
            {
                //iptal edildi
                this.Browser.DownloadHandler?.CancelledDownload();
                
                return;
            }

            if (!callback.IsDisposed && !downloadItem.IsInProgress)
            {
                // The callback is disposed once completion has been reported.
                using (callback)
                {

                    EBrowserDownloadItem eBrowserDownloadInfo = new EBrowserDownloadItem
                    {
                        Browser = this.Browser,

                        Info = new EBrowserDownloadInfo()
                        {
                            FullPath = downloadItem.FullPath,
                            SuggestedFileName = downloadItem.SuggestedFileName
                        },

                        State = EBrowserDownloadState.Complete,

                        IsDisposed = callback.IsDisposed,

                        IsPaused = false

                    };

                    this.Browser.DownloadHandler?.FinishedDownload(eBrowserDownloadInfo);

                    
                }
            }
        }
    }
}
