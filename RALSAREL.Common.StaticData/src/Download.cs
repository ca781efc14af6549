/*
 * Process-wide settable slots for the download cache, the runtime data downloader, and flags for
 * its initialization and an ongoing download.
 */
using FileDownloader;

namespace RALSAREL.Common.StaticData
{
    public static class Download
    {
        public static IDownloadCache DownloadCache { get; set; }

        public static IFileDownloader RxRuntimeDataDownloader { get; set; }

        public static bool RxDataDownloadHelperIsInitialized { get; set; }

        /// <summary>
        /// Rx'dan güncellenmiş data indiriliyor
        /// </summary>
        public static bool RxRuntimeDataIsDownloading
        {
            get; set;
        }
    }
}
