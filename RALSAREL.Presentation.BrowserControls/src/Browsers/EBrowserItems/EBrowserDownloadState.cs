/*
 * Download states reported to the host, with explicit values starting at 1.
 */
namespace RALSAREL.Presentation.BrowserControls.Components.Browsers.EBrowserItems
{
    public enum EBrowserDownloadState
    {
        InProgress = 1,
        Complete = 2,
        Cancelled = 3,
        Interrupted = 4
    }
}
