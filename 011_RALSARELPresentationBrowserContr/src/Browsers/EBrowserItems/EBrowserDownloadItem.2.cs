using System;

namespace RALSAREL.Presentation.BrowserControls.Components.Browsers.EBrowserItems
{
    /// <summary>
    /// Download state passed to the host; these CEF handlers only fill Info, State, IsDisposed,
    /// IsPaused and Browser.
    /// </summary>
    public class EBrowserDownloadItem
    {
        public EBrowserDownloadInfo Info { get; set; }

        public EBrowserDownloadState State { get; set; }

        public bool IsDisposed { get; set; }

        public bool IsPaused { get; set; }

        public long TotalBytesToDownload { get; set; }

        public long CurrentSpeed { get; set; }

        public long ReceivedBytes { get; set; }

        public int PercentComplete { get; set; }

        public DateTime StartTime { get; set; }

        public EBrowser Browser { get; set; }


    }
}
