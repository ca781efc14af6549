/*
 * Downloads one application update archive, stops related service processes, and unpacks the
 * archive over the application folder. ProcessRuntimeUpdates stores the screen and update info in
 * static fields, and StartNewDownload begins an asynchronous download to an .upd file.
 * ProcessNextUpdate runs when that download completes: it retries failed downloads, kills the
 * listed processes, extracts the zip and deletes the file. It records the new RuntimeVersion only
 * if extraction had no errors, and entries whose paths leave the application folder are skipped.
 * OnRtUpdateComplete is raised on every finishing path except a retry.
 */
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.Logs;
using RALSAREL.Entegration.Track;
using RALSAREL.Entegration.Track.Models.Events;
using RALSAREL.Entegration.UpdateServiceEntegration.UpdateService;
using RALSAREL.Presentation.Starter.Exceptions;
using RALSAREL.Presentation.Starter.Object;
using RALSAREL.Presentation.Starter.Pages.Guncelleme.UserControls;
using ICSharpCode.SharpZipLib.Core;
using ICSharpCode.SharpZipLib.Zip;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.ComponentModel;
using System.Net;
using System.Management;
using System.Reflection;

namespace RALSAREL.Presentation.Starter.Updaters
{
    public class RuntimeUpdater
    {
        /// <summary>
        /// Main-module names that CheckProcesses uses to narrow two of its process-name matches.
        /// </summary>
        private const string _CS_INGENICO_SERVICE_EXE = "RALSAREL.Utilities.IngenicoService.exe";
        private const string _CS_INGENICO_COMPRESSED_SERVICE_EXE = "RalsarelIngenicoService.exe";
        private const string _CS_MOBILE_SERVICE_EXE = "RalsarelMobileService.exe";

        private static GuncellemeSayfasi UpdateScreen;
        private static string DownloadedFilePath;
        private static RALSAREL.Entegration.UpdateServiceEntegration.UpdateService.RuntimeUpdateUrls UpdateInfo;
        public static EventHandler OnRtUpdateComplete;
        private static readonly RalsarelLogger log = RalsarelLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        private static readonly RuntimeUpdateInfoEvent Event = TrackerSingleton.GetTracker().GetEvent<RuntimeUpdateInfoEvent>();
        /// <summary>
        /// Counts download retries. It is static and not reset here, so at most three re-downloads
        /// happen per process lifetime.
        /// </summary>
        private static int retryRuntimeUpdate = 0;

        /// <summary>
        /// A null update object returns after the label is set, without starting a download or
        /// raising OnRtUpdateComplete.
        /// </summary>
        public static void ProcessRuntimeUpdates(RuntimeUpdateUrls UpdateUrls, GuncellemeSayfasi updateScreen)
        {
            UpdateScreen = updateScreen;
            UpdateInfo = UpdateUrls;

            UpdateScreen.Invoke(new Action(() => { updateScreen.lblProgresInformation.SetTextAsycControl = "Güncellemeler Alınıyor"; }));
            if (UpdateUrls == null)
                return;
            StartNewDownload();
        }

        /// <summary>
        /// Also used for retries. The target path is AppPath concatenated with the version and
        /// .upd, so AppPath C:\App\ and version 5.1 give C:\App\5.1.upd. The method returns at
        /// once, and ProcessNextUpdate continues when the download completes or fails.
        /// </summary>
        private static void StartNewDownload()
        {
            UpdateInfo.RuntimeUpdateUrl = UpdateScreen.FixedUrlForBackwardCompatibility(UpdateInfo.RuntimeUpdateUrl);
            log.Info("StartNewDownload, {0} güncellemesi alınıyor. RuntimeUpdateUrl:{1}", UpdateInfo.RuntimeUpdateVersion, UpdateInfo.RuntimeUpdateUrl);
            UpdateScreen.Invoke(new Action(() => { UpdateScreen.lblProgresInformation.SetTextAsycControl = UpdateInfo.RuntimeUpdateVersion + " güncellemesi alınıyor"; }));

            string urlAddress = UpdateInfo.RuntimeUpdateUrl;
            WebClient downloadClient = new WebClient();
            DownloadedFilePath = string.Format(RegHelper.AppPath + "{0}.upd", UpdateInfo.RuntimeUpdateVersion);
            downloadClient.DownloadProgressChanged += new DownloadProgressChangedEventHandler(DownloadClient_DownloadProgressChanged);
            downloadClient.DownloadFileCompleted += ProcessNextUpdate;
            downloadClient.DownloadFileAsync(new Uri(urlAddress), DownloadedFilePath);
        }

        /// <summary>
        /// Kills processes whose name contains processName and, when moduleName is given, whose
        /// main module has that name. With allUsers set the owner is not looked up, so every match
        /// is killed. Otherwise only processes owned by the current user, or whose owner cannot be
        /// found, are killed. Each kill waits up to 15 seconds for exit, and any exception stops
        /// the remaining kills and is only logged.
        /// </summary>
        public static void KillProcess(Process[] processList, string moduleName, string processName, bool allUsers = false)
        {
            try
            {
                Process[] processes = processList.Where(x => x.ProcessName.Contains(processName) && (string.IsNullOrEmpty(moduleName) || !string.IsNullOrEmpty(moduleName) && ModuleMatches(x, moduleName))).ToArray();

                if (processes != null)
                {
                    foreach (var process in processes)
                    {
                        string processOwner = string.Empty;

                        if (!allUsers)
                        {
                            processOwner = GetProcessOwner(process.Id);
                        }

                        if (string.IsNullOrEmpty(processOwner) || processOwner.Equals(Environment.UserName))
                        {
                            process.Kill();
                            process.WaitForExit(15000);
                        }
                    }
                }
            }
            catch (Exception pe)
            {
                log.Error("[KillProcess] Uygulama kapatılması sırasında hata:" + processName, pe);
            }

        }

        /// <summary>
        /// A process whose module cannot be read, raising Win32Exception, counts as a match, so it
        /// is killed on its name alone.
        /// </summary>
        private static bool ModuleMatches(Process process, string moduleName)
        {
            try
            {
                return process.MainModule.ModuleName.Equals(moduleName);
            }
            catch (Win32Exception)
            {
                return true;
            }
        }

        /// <summary>
        /// Asks WMI for the process and calls GetOwner, which fills the array with user and domain
        /// and returns 0 on success. Returns the user part, or an empty string if no object
        /// succeeds.
        /// </summary>
        public static string GetProcessOwner(int processId)
        {
            ManagementObjectSearcher searcher = new ManagementObjectSearcher("Select * From Win32_Process Where ProcessID = " + processId);
            ManagementObjectCollection processList = searcher.Get();

            foreach (ManagementObject obj in processList)
            {
                string[] argList = new string[] { string.Empty, string.Empty };
                int returnVal = Convert.ToInt32(obj.InvokeMethod("GetOwner", argList));

                if (returnVal == 0)
                {
                    string processOwner = argList[0];
                    log.Debug("[GetProcessOwner] Process owner : {0}", processOwner);
                    return processOwner;
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// Download completion handler. A download error is wrapped in UpdateFileDownloadException
        /// so the first catch can retry. Errors after the download go to the general catch and end
        /// the update.
        /// </summary>
        private static void ProcessNextUpdate(object sender, AsyncCompletedEventArgs e)
        {
            try
            {
                if (e?.Error != null)
                {
                    throw new UpdateFileDownloadException("Runtime güncelleme dosyası indirilirken hata oluştu.", e.Error);
                }

                log.Info("[ProcessNextUpdate] Runtime güncelleme dosya indirme adımı tamamlandı.");

                // Stops the services before any archive entry is written.
                CheckProcesses();

                UpdateScreen.Invoke(new Action(() => { UpdateScreen.lblProgresInformation.SetTextAsycControl = UpdateInfo.RuntimeUpdateVersion + " güncellemesi uygulanıyor"; }));

                // True here means at least one entry failed or was skipped. The downloaded archive
                // is deleted either way.
                var ExtractFileHasError = ExtractUpdateFile();
                File.Delete(DownloadedFilePath);

                if (ExtractFileHasError)
                {
                    Event.Error = "[ProcessNextUpdate] - Güncelleme dosyası arşivden çıkartırılırken hata oluştu.";
                    System.Windows.Forms.MessageBox.Show("Uygulama güncellemesi sırasında hata ile karşılaşıldı. Teknik ekip ile iletişime geçiniz.");
                    UpdateScreen.Invoke(new Action(() => { UpdateScreen.lblProgresInformation.SetTextAsycControl = UpdateInfo.RuntimeUpdateVersion + " güncellemesi uygulanmasında hata ile karşılaşıldı"; }));
                }
                else
                {
                    RegHelper.RuntimeVersion = UpdateInfo.RuntimeUpdateVersion;
                    UpdateScreen.Invoke(new Action(() => { UpdateScreen.lblProgresInformation.SetTextAsycControl = UpdateInfo.RuntimeUpdateVersion + " güncellemesi uygulandı"; }));
                    log.Info("{0} numaralı runtime güncellemesi uygulandı", UpdateInfo.RuntimeUpdateVersion);
                }

                // Set even when extraction reported errors.
                DataSession.ApplicationUpdated = true;
                OnRtUpdateComplete(null, null);
            }
            catch (UpdateFileDownloadException ex)
            {
                // Counter values 0, 1 and 2 restart the download, and the fourth failure reports
                // completion. Returning here keeps OnRtUpdateComplete from firing until a retry
                // finishes.
                if (retryRuntimeUpdate < 3)
                {
                    log.Error("[ProcessNextUpdate] Runtime güncellemesi sırasında hata oluştu tekrar deneniyor.", ex);
                    UpdateScreen.Invoke(new Action(() => { UpdateScreen.lblProgresInformation.SetTextAsycControl = UpdateInfo.RuntimeUpdateVersion + " güncellemesi indirilirken hata oluştu."; }));
                    retryRuntimeUpdate++;
                    StartNewDownload();
                    return;
                }

                Event.Error = "[ProcessNextUpdate] - Güncelleme dosyası indirilemedi. Hata: " + ex.Message;
                log.Warn("[ProcessNextUpdate] Runtime güncelleme dosyası indirilemedi.");
                OnRtUpdateComplete(null, null);
            }
            catch (Exception ex)
            {
                Event.Error = "[ProcessNextUpdate] Güncelleme sırasında hata oluştu. Hata: " + ex.Message;
                log.Error("[ProcessNextUpdate] Runtime güncellemesi sırasında hata:", ex);
                OnRtUpdateComplete(null, null);
            }
        }




        /// <summary>
        /// Reads entries one by one from the archive stream and writes each file under AppPath,
        /// overwriting any existing file. Each failure only marks the result and moves on to the
        /// next entry, so a partial update can be left in place.
        /// </summary>
        private static bool ExtractUpdateFile()
        {
            using (ZipInputStream inputStream = new ZipInputStream(new FileStream(DownloadedFilePath, FileMode.Open)))
            {
                var extractFileHasError = false;

                ZipEntry entry;
                while ((entry = inputStream.GetNextEntry()) != null)
                {
                    string filePath = entry.Name;
                    byte[] buffer = new byte[4096];
                    string extractFilePath = Path.Combine(RegHelper.AppPath, filePath);
                    // Rejects entries such as ..\x.dll that resolve outside AppPath; they count as
                    // errors and are not extracted.
                    if (!IsInsideFolder(RegHelper.AppPath, extractFilePath))
                    {
                        log.Error("[ProcessNextUpdate] - Güncelleme dosyası içerisindeki kayıt uygulama klasörü dışını gösteriyor: " + filePath);
                        extractFileHasError = true;
                        continue;
                    }
                    string directoryName = Path.GetDirectoryName(extractFilePath);
                    // Parent folders are created before the directory check, so a directory entry
                    // just produces its folder.
                    if (directoryName.Length > 0)
                        Directory.CreateDirectory(directoryName);
                    if (entry.IsDirectory)
                        continue;

                    try
                    {
                        using (FileStream streamWriter = File.Create(extractFilePath))
                        {
                            // Copies the current entry's data from the zip stream through the
                            // 4096-byte buffer.
                            StreamUtils.Copy(inputStream, streamWriter, buffer);
                        }
                    }
                    catch (IOException ioEx)
                    {
                        log.Error("[ProcessNextUpdate] - Güncelleme dosyası içerisinden çıkarılırken I/O hatası oluştu.", ioEx);
                        extractFileHasError = true;
                    }
                    catch (Exception ex)
                    {
                        log.Error("[ProcessNextUpdate] - Güncelleme dosyası içerisinden çıkarılırken hata oluştu.", ex);
                        extractFileHasError = true;
                    }
                }

                return extractFileHasError;
            }
        }

        /// <summary>
        /// Compares full paths after .. segments are resolved. The base gets a trailing separator,
        /// so C:\AppOld\a.dll does not pass as inside C:\App. Case is ignored, and an empty base
        /// means the current directory.
        /// </summary>
        private static bool IsInsideFolder(string basePath, string targetPath)
        {
            string fullBase = Path.GetFullPath(string.IsNullOrEmpty(basePath) ? "." : basePath);
            if (!fullBase.EndsWith(Path.DirectorySeparatorChar.ToString()))
                fullBase += Path.DirectorySeparatorChar;
            string fullTarget = Path.GetFullPath(targetPath);
            return fullTarget.StartsWith(fullBase, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Kills five service processes for all users from one process snapshot; the first two also
        /// filter on main-module name.
        /// </summary>
        private static void CheckProcesses()
        {
            Process[] processList = Process.GetProcesses();

            KillProcess(processList, _CS_INGENICO_SERVICE_EXE, "RALSAREL.Utilities.IngenicoService", true);

            KillProcess(processList, _CS_INGENICO_COMPRESSED_SERVICE_EXE, "RalsarelIngenicoService", true);

            KillProcess(processList, null, "RalsarelMobileService", true);

            KillProcess(processList, null, "RxMediaPharmaRALSAREL", true);

            KillProcess(processList, null, "RALSAREL.Service.OkcService", true);
        }

        /// <summary>
        /// Logs and shows each progress percentage; Invoke moves the label update onto the screen's
        /// thread.
        /// </summary>
        private static void DownloadClient_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            log.Info(" {0} güncellemesi alınıyor : %{1}  ", UpdateInfo.RuntimeUpdateVersion, e.ProgressPercentage);
            UpdateScreen.Invoke(new Action(() => { UpdateScreen.lblProgresInformation.SetTextAsycControl = UpdateInfo.RuntimeUpdateVersion + " güncellemesi alınıyor : % " + e.ProgressPercentage.ToString(); }));
        }
    }
}
