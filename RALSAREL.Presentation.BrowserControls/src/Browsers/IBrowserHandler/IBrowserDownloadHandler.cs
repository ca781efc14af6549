using RALSAREL.Presentation.BrowserControls.Components.Browsers.EBrowserItems;

namespace RALSAREL.Presentation.BrowserControls.Components.Browsers.IBrowserHandler
{
    /// <summary>
    /// Only StartDownload and FinishedDownload receive the download item; the progress, pause,
    /// cancel and interrupt calls carry no data, so an implementer must track the current download
    /// itself.
    /// </summary>
    public interface IBrowserDownloadHandler
    {
        /// <summary>
        /// İndirme işlemi başlarken olan olsidenit
        /// </summary>
        bool StartDownload(EBrowserDownloadItem ralsarelDownloadItem);

        /// <summary>
        /// İşlemin sona erdiğine dair event
        /// </summary>
        void FinishedDownload(EBrowserDownloadItem ralsarelDownloadItem);

        /// <summary>
        /// Download işleminin devam ettiğine dair event
        /// </summary>
        void UpdatedDownload();

        /// <summary>
        /// Download işleminin durduğuna dair event
        /// </summary>
        void PausedDownload();

        /// <summary>
        /// Download işleminin durdurulduğuna dair event
        /// </summary>
        void CancelledDownload();

        /// <summary>
        /// Download işleminin kesildiğine dair event
        /// </summary>
        void InterruptedDownload();
    }
}
