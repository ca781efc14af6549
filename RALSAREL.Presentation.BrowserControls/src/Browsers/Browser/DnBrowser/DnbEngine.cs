/*
 * Lazily creates and hands out one shared DotNetBrowser engine that renders off-screen, has the
 * GPU disabled and takes its sandbox setting from configuration. When engine creation reports
 * missing Chromium binaries, GetEngine calls ExtractChromium. ExtractChromium first tries to
 * extract into the default directory. If that also reports missing binaries, it runs SwapChromium
 * with DotNetBrowser's verbose file logging switched on. SwapChromium extracts into a sibling
 * folder ending in _Temp, moves that tree into the default directory's parent without overwriting
 * existing files, and then creates the engine. Dispose releases the engine and clears the field,
 * so the next GetEngine builds a fresh one.
 */
using System;
using System.Configuration;
using System.IO;
using DotNetBrowser;
using DotNetBrowser.Chromium;
using DotNetBrowser.Engine;
using DotNetBrowser.Logging;
using RALSAREL.Common.Objects.Logs;
using RALSAREL.Presentation.BrowserControls.Components.Browsers.Browser.DnBrowser.Dispose;

namespace RALSAREL.Presentation.BrowserControls.Components.Browsers.Browser.DnBrowser
{
    internal static class DnbEngine
    {
        private static readonly RalsarelLogger Logger = RalsarelLogger.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        public const string DnbLogFile = "C:\\RxRalsarelLogs\\dotnetbrowser.log";
        /// <summary>
        /// True unless the app setting is exactly TRUE. The comparison is case-sensitive and a
        /// missing setting is not equal, so the sandbox is off by default. The value is read each
        /// time options are built, so changing it affects only engines created afterwards.
        /// </summary>
        public static bool SandboxDisabled = !string.Equals(ConfigurationManager.AppSettings["Dnb.SandboxEnabled"], "TRUE");
        /// <summary>
        /// Shared engine. It is null until GetEngine or SwapChromium creates it, and null again
        /// after Dispose.
        /// </summary>
        private static IEngine engine;

        public static string GetChromiumBinariesPath()
        {
            var extractor = new ChromiumBinariesExtractor();
            return extractor.DefaultChromiumDirectory;
        }
        private static EngineOptions BuildEngineOptions(bool isUseDefault = true)
        {
            var extractor = new ChromiumBinariesExtractor();
            string chromiumPath;
            if (isUseDefault)
            {
                chromiumPath = extractor.DefaultChromiumDirectory;
            }
            else
            {
                // Uses a sibling of the default directory's parent. If the default directory is
                // C:\A\B, its parent is C:\A and the path becomes C:\A_Temp\WindowsX86.
                chromiumPath = Directory.GetParent(extractor.DefaultChromiumDirectory).FullName + "_Temp\\WindowsX86";
            }

            return new EngineOptions.Builder()
            {
                ChromiumDirectory = chromiumPath,

                RenderingMode = RenderingMode.OffScreen,

                LicenseKey = "YOUR_DOTNETBROWSER_LICENSE_KEY",

                SandboxDisabled = SandboxDisabled,

                GpuDisabled = true

            }.Build();
        }
        private static void CreateEngine()
        {
            engine = EngineFactory.Create(BuildEngineOptions());
        }
        /// <summary>
        /// Only the first call, or the first call after Dispose, builds the engine. Later calls
        /// return the cached instance.
        /// </summary>
        public static IEngine GetEngine()
        {
            if (engine == null)
            {
                try
                {
                    CreateEngine();
                }
                catch (ChromiumBinariesMissingException cbme)
                {
                    // Exceptions raised inside this handler are not caught by the general catch
                    // below and go straight to the caller.
                    Logger.Error("DnbEngine GetEngine", cbme);
                    // After a successful extraction, SwapChromium may already have created the engine;
                    // otherwise it is created here from the default directory.
                    ExtractChromium();
                    if (engine == null)
                    {
                        CreateEngine();
                    }
                }
                catch (System.Exception ex)
                {
                    Logger.Error("DnbEngine GetEngine beklenmedik bir hata oluştu", ex);
                    throw ex;
                }
            }
            return engine;
        }
        private static void ExtractBinariesIfNecessary(bool isUseDefault = true)
        {
            EngineOptions options = BuildEngineOptions(isUseDefault);
            var extractor = new ChromiumBinariesExtractor();
            extractor.ExtractBinariesIfNecessary(options);
        }
        /// <summary>
        /// Merges sourceDir into destinationDir recursively. Files that already exist at the
        /// destination are left in the source, and emptied source folders are not removed.
        /// </summary>
        private static void MoveDirectory(string sourceDir, string destinationDir)
        {
            if (!Directory.Exists(destinationDir))
            {
                Directory.CreateDirectory(destinationDir);
            }

            var files = Directory.GetFiles(sourceDir);
            foreach (var file in files)
            {
                var fileDest = Path.Combine(destinationDir, Path.GetFileName(file));
                if (!File.Exists(fileDest))
                {
                    File.Move(file, fileDest);
                }
            }

            var dirs = Directory.GetDirectories(sourceDir);
            foreach (var dir in dirs)
            {
                var dirDest = Path.Combine(destinationDir, Path.GetFileName(dir));
                MoveDirectory(dir, dirDest);
            }
        }
        private static void SwapChromium()
        {
            try
            {
                Logger.Debug("SwapChromium işlemi başladı.");
                var extractor = new ChromiumBinariesExtractor();

                // Extracting with isUseDefault false targets the _Temp\WindowsX86 path. The move
                // below then places that tree's WindowsX86 folder inside the default directory's
                // parent.
                ExtractBinariesIfNecessary(false);
                var dirPath = Directory.GetParent(extractor.DefaultChromiumDirectory).FullName;
                MoveDirectory(Directory.GetParent(extractor.DefaultChromiumDirectory).FullName + "_Temp", dirPath);
                // The engine is built from the default directory, not the _Temp one.
                CreateEngine();

                Logger.Debug("SwapChromium işlemi sonlandı.");
            }
            catch (System.Exception ex)
            {
                Logger.Error("SwapChromium", ex);
                Logger.Debug("Chromium çıkartılması sırasında hata oluştu. Detaylar için config dosyasına DnbLoggingEnabled ekleyip dotnetbrowser.log dosyası incelenebilir.", ex.Message);
                throw ex;
            }
        }
        /// <summary>
        /// Turns on verbose DotNetBrowser file logging to the given path. Disposing the returned
        /// object only switches file logging off and leaves the level and output file as they were
        /// set.
        /// </summary>
        private static IDisposable EnableDotNetBrowserFileLogging(string logFilePath)
        {
            LoggerProvider.Instance.Level = System.Diagnostics.SourceLevels.Verbose;
            LoggerProvider.Instance.OutputFile = logFilePath;
            LoggerProvider.Instance.FileLoggingEnabled = true;
            return new ActionOnDispose(() => LoggerProvider.Instance.FileLoggingEnabled = false);
        }
        internal static void ExtractChromium()
        {
            try
            {
                ExtractBinariesIfNecessary();
            }
            catch (ChromiumBinariesMissingException cbme)
            {
                Logger.Error("ExtractChromium ChromiumBinariesMissingException", cbme);
                // The using block turns file logging off again even when SwapChromium throws. That
                // exception then reaches the caller, because the sibling catch does not handle it.
                using (EnableDotNetBrowserFileLogging(DnbLogFile))
                {
                    SwapChromium();
                }
            }
            catch (System.Exception ex)
            {
                Logger.Error("[ExtractChromium] Beklenmedik bir hata alındı", ex);
                Logger.Debug("Chromium çıkartılması sırasında hata oluştu. Detaylar için config dosyasına DnbLoggingEnabled ekleyip dotnetbrowser.log dosyası incelenebilir.", ex.Message);
                throw ex;
            }
        }
        internal static void Dispose()
        {
            engine?.Dispose();
            engine = null;
        }
    }
}
