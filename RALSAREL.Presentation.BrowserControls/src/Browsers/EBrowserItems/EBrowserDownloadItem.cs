/*
 * Mutable record of one download's browser, info, flags, state, byte counts, speed, progress and
 * start time. It enforces no rules between these values, so whoever updates it keeps them
 * consistent.
 */
namespace RALSAREL.Presentation.BrowserControls.Components.Browsers.EBrowserItems
{
    public class EBrowserDownloadItem
    {
        public EBrowser Browser;
        public EBrowserDownloadInfo Info;

        public bool IsDisposed;
        public bool IsPaused;
        public EBrowserDownloadState State;

        public long TotalBytesToDownload { get; set; }

        public long CurrentSpeed { get; set; }

        public long ReceivedBytes { get; set; }

        public int PercentComplete { get; set; }

        public System.DateTime StartTime { get; set; }
    }
}
