/*
 * Extracts archives through SharpSevenZip, using the native 7z library at Resources\7z.dll, either
 * whole into a folder or only the named entries. The archive file is deleted once extraction
 * returns. Both methods set the library path before opening the archive and log the start. On any
 * exception they log it and rethrow, which leaves the archive file in place.
 */
using System;
using System.IO;
using RALSAREL.Common.Objects.Logs;
using SharpSevenZip;

namespace RALSAREL.Common.Helpers.Files
{
    public class FileExtractor
    {
        private static readonly RalsarelLogger Log = RalsarelLogger.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        public void Extract7ZipContent(string zipFilePath,string OutputFolder)
        {
            // Set on every call, before the extractor is constructed, using a relative path.
            SharpSevenZipBase.SetLibraryPath("Resources\\7z.dll");
            Log.Info("[ExtractZipContent] - Dosya çıkartılıyor: {0}", zipFilePath);
            try
            {

                using (var extractor = new SharpSevenZipExtractor(zipFilePath))
                {
                    using (var ms = new MemoryStream())
                    {
                        extractor.ExtractArchive(OutputFolder);
                        ms.Seek(0, SeekOrigin.Begin);
                    }
                }
                // Deletion runs only after extraction finishes without throwing, so a failed
                // extraction keeps the source archive.
                File.Delete(zipFilePath);

            }
            catch (Exception ex)
            {
                // Errors are logged and rethrown, so callers can tell whether extraction
                // succeeded.
                Log.Error("Dosyalar çıkartılırken hata oluştu : ", ex);
                throw;
            }
        }
        public void Extract7ZipFiles(string zipFilePath, string outputDir, params string[] extractFilePaths)
        {
            SharpSevenZipBase.SetLibraryPath("Resources\\7z.dll");
            Log.Info("[ExtractZipContent] - Dosya çıkartılıyor: {0}", zipFilePath);
            try
            {

                using (var extractor = new SharpSevenZipExtractor(zipFilePath))
                {
                    using (var ms = new MemoryStream())
                    {
                        // Only the entries named in extractFilePaths are requested, and they are
                        // written under outputDir.
                        extractor.ExtractFiles(outputDir, extractFilePaths);
                        ms.Seek(0, SeekOrigin.Begin);
                    }
                }
                // This follows the same rule as the full extraction: the archive is removed only
                // on success.
                File.Delete(zipFilePath);

            }
            catch (Exception ex)
            {
                Log.Error("Dosyalar çıkartılırken hata oluştu : ", ex);
                throw;
            }
        }
    }
}
