/*
 * Holds a URL, a local path and a header string for one cached download.
 */
namespace RALSAREL.Common.Objects.CommonObjects.Download
{
    public class DownloadCacheObject
    {
        public string Url { get; set; }
        public string Path { get; set; }
        public string Headers { get; set; }
    }
}
