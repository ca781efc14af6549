// Stands in for the two interfaces of the FileDownloader library (not served) that Download
// names; nothing in this tree calls members on them.
namespace FileDownloader
{
    public interface IDownloadCache
    {
    }

    public interface IFileDownloader
    {
    }
}
