/*
 * Connects the browser engine's download events to the application's download handler on the
 * owning EBrowser. When a download starts, it subscribes to the download's events, asks the
 * application whether to accept, and answers with a target path or a cancel. The target path is
 * captured in a closure that the Finished subscription shares, so the finish step reports the same
 * path the download was sent to. On finish, the current Windows user is granted access to the file
 * before the application is told.
 */
using DotNetBrowser.Downloads;
using DotNetBrowser.Downloads.Events;
using DotNetBrowser.Downloads.Handlers;
using DotNetBrowser.Handlers;
using RALSAREL.Common.Objects.Logs;
using RALSAREL.Presentation.BrowserControls.Components.Browsers.EBrowserItems;

using System;
using System.Reflection;
using System.Security.AccessControl;
using System.Security.Principal;

namespace RALSAREL.Presentation.BrowserControls.Components.Browsers.Browser.DnBrowser
{
    internal class DnbDownloadHandler : IHandler<StartDownloadParameters, StartDownloadResponse>
    {
        static RalsarelLogger Log = RalsarelLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private EBrowser Browser;
        public DnbDownloadHandler(EBrowser browser)
        {
            Browser = browser;
        }
        /// <summary>
        /// Bu metod indirme işlemi başlayıngıcında çağırılır
        /// </summary>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public StartDownloadResponse Handle(StartDownloadParameters parameters)
        {
            return DownloadStart(parameters.Download);
        }
        /// <summary>
        /// Bu metod indirme işlemi bittiğinde çağırılır
        /// </summary>
        /// <param name="e"></param>
        /// <param name="path"></param>
        private void FinishDownload(FinishedEventArgs e, string path)
        {
            FixFilePermissions(path);
            // The finished item is built fresh from the engine's download, with the captured path
            // as FullPath. It is not the item that was passed to StartDownload.
            var downloadItem = new EBrowserDownloadItem()
            {
                Browser = Browser,
                Info = new EBrowserDownloadInfo()
                {
                    FullPath = path,
                    SuggestedFileName = e.Download.Info.SuggestedFileName
                },
                State = EBrowserDownloadState.InProgress,
                IsDisposed = e.Download.IsDisposed,
                IsPaused = e.Download.IsPaused
            };
            Browser.DownloadHandler?.FinishedDownload(downloadItem);
        }
        /// <summary>
        /// Bu metod, indirme başlangıç için ilk varsayılan ayarları yapar
        /// </summary>
        /// <param name="download"></param>
        /// <returns></returns>
        internal StartDownloadResponse DownloadStart(IDownload download)
        {
            string path = null;
            // The lambda reads path when Finished fires, not now. By then it holds the accepted
            // target, or it stays null if the start was refused.
            download.Finished += (s, e) => FinishDownload(e, path);
            download.Canceled += Download_Canceled;
            download.Disposed += Download_Disposed;                 //Disposed olduğunda tetiklenir...
            download.Interrupted += Download_Interrupted;
            download.Paused += Download_Paused;
            download.Updated += Download_Updated;

            var downloadItem = new EBrowserDownloadItem()
            {
                Browser = Browser,
                Info = new EBrowserDownloadInfo()
                {
                    SuggestedFileName = download.Info.SuggestedFileName
                },
                State = EBrowserDownloadState.InProgress,
                IsDisposed = download.IsDisposed,
                IsPaused = download.IsPaused
            };

            // The application may change SuggestedFileName on the item it receives, and the value
            // read afterwards becomes the download target. Example: with no DownloadHandler the
            // result is null, null == true is false, and Cancel is returned.
            var startAccepted = Browser.DownloadHandler?.StartDownload(downloadItem);

            if (startAccepted == true)
            {
                path = downloadItem.Info.SuggestedFileName;
                return StartDownloadResponse.DownloadTo(downloadItem.Info.SuggestedFileName);
            }
            else
                return StartDownloadResponse.Cancel();
        }
        private void Download_Updated(object sender, UpdatedEventArgs e)
        {
            Browser.DownloadHandler?.UpdatedDownload();
        }

        private void Download_Paused(object sender, PausedEventArgs e)
        {
            Browser.DownloadHandler?.PausedDownload();
        }

        private void Download_Interrupted(object sender, InterruptedEventArgs e)
        {
            Browser.DownloadHandler?.InterruptedDownload();
            Log.Error($"[DnbDownloadHandler] Download_Interrupted indirme işlemi bölündü.", e.InterruptionReason.ToString());
        }

        private void Download_Disposed(object sender, EventArgs e)
        {
        }

        private void Download_Canceled(object sender, CanceledEventArgs e)
        {
            Browser.DownloadHandler?.CancelledDownload();
        }

        private void FixFilePermissions(string filePath)
        {
            // Adds an allow rule that gives the current Windows user full control, on top of the
            // file's existing access list. Any exception, such as a missing file or a null path,
            // is logged and swallowed, so FinishDownload still notifies the application.
            try
            {
                var info = new System.IO.FileInfo(filePath);
                FileSecurity fileSecurity = info.GetAccessControl();

                var account = WindowsIdentity.GetCurrent().User;
                fileSecurity.AddAccessRule(new FileSystemAccessRule(account, FileSystemRights.FullControl, AccessControlType.Allow));
                info.SetAccessControl(fileSecurity);
            }
            catch (System.Exception ex)
            {
                Log.Error("Dosya izni hatası", ex);
            }
        }
    }
}
