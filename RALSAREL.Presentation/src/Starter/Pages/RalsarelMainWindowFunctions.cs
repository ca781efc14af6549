/*
 * Prepares the machine before the main application starts. It makes sure the local database
 * service is running, repairs a known PostgreSQL locale fault when the event log shows one, and
 * then launches the main application with the stored credentials. DBIslemleri drives the database
 * side: it calls CheckDbServiceRunning, which may start the service on a background worker and
 * poll it. When the service stays down, CheckDbServiceRunning calls CheckPostgreSQLLocalizeError,
 * which installs a locale package, downloading it first if it is not already in the application
 * folder. OpenRxRALSARELMediaPharmaApp drives the launch side: it stops running instances, copies
 * staged runtime files into the resources folder and starts the executable.
 */
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.Logs;
using RALSAREL.Entegration.Track;
using RALSAREL.Presentation.Controls.BaseControls;
using RALSAREL.Presentation.Starter.Helper;
using RALSAREL.Presentation.Starter.Object;
using RALSAREL.Presentation.Starter.Updaters;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.ServiceProcess;
using System.Threading;
using System.Windows.Forms;

namespace RALSAREL.Presentation.Starter.Pages
{
    public class RalsarelMainWindowFunctions
    {
        /// <summary>
        /// Relative to RegHelper.AppPath; staged runtime files wait here until
        /// CopyRxRuntimeFilesFromTemp moves them into the ResourcesName folder.
        /// </summary>
        const string RxRuntimeTemp = @"Temp\RxRuntime";

        const string ResourcesName = "Resources";
        /// <summary>
        /// Upper bound on recursive re-checks in CheckDbServiceRunning; once retry reaches this
        /// value the method returns false instead of recursing again.
        /// </summary>
        const int DbServiceStartRetries = 60;
        private static readonly RalsarelLogger log = RalsarelLogger.GetLogger(MethodBase.GetCurrentMethod()?.DeclaringType);

        public string RxUDID { get; set; }
        public string RxUDIDKey { get; set; }
        public RalsarelMainWindow RalsarelMainWindow { get; set; }
        /// <summary>
        /// Created once per instance and passed as the third launch argument, so every launch from
        /// the same instance carries the same session value.
        /// </summary>
        public Guid _userSessionGuid = Guid.NewGuid();
        public bool loginLock = false;

        /// <summary>
        /// Returns true without touching services when RegHelper.IsTerminal is empty, when
        /// RegHelper.IsTerminalMachine is set, or when RegHelper.ISPROD is non-empty. Otherwise
        /// exactly one service whose name contains RALSARELDataService must exist; zero or several
        /// matches give false. A stopped service is started and polled, and each failed poll
        /// recurses with retry plus one.
        /// </summary>
        public bool CheckDbServiceRunning(int retry = 0)
        {
            bool isTerminalMode = string.IsNullOrEmpty(RegHelper.ISPROD);

            if (string.IsNullOrEmpty(RegHelper.IsTerminal) || RegHelper.IsTerminalMachine
                || isTerminalMode == false)
                return true;

            else
            {
                // Substring match, so any service whose name merely contains the text is counted.
                List<ServiceController> serviceInfo = ServiceController.GetServices().Where(s => s.ServiceName.Contains("RALSARELDataService")).ToList();

                if (serviceInfo.Count == 1)
                {
                    ServiceController sc = serviceInfo[0];

                    if (sc.Status != ServiceControllerStatus.Running)
                    {
                        log.Error(@" RALSARELDataService uygulama açılırken durdurulmuş. ");
                        startDataBaseService(sc);
                        // Short wait of 15 passes of 30 ms, about 450 ms, before the service list
                        // is read again.
                        int count = 0;
                        while (count < 15)
                        {
                            log.Info(@" RALSARELDataService başlaması bekleniyor...... ");
                            count++;
                            Thread.Sleep(30);
                        }

                        // Re-reads the service list to see whether the start has taken effect.
                        var service = ServiceController.GetServices().First(s => s.ServiceName.Contains("RALSARELDataService"));

                        if (service.Status != ServiceControllerStatus.Running)
                        {
                            // Before each retry, looks for the PostgreSQL locale fault in the
                            // event log; this check may install a package before the next poll.
                            CheckPostgreSQLLocalizeError();

                            // Checks again while the service starts, up to DbServiceStartRetries times (about 30 seconds).
                            return retry < DbServiceStartRetries && CheckDbServiceRunning(retry + 1);
                        }
                        return true;
                    }
                    else
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Starts the service on a BackgroundWorker so the caller can keep polling; the worker
        /// looks the service up by name itself.
        /// </summary>
        public void startDataBaseService(ServiceController sc)
        {
            using (BackgroundWorker bw = new BackgroundWorker())
            {
                bw.DoWork += Bw_DoWork;
                bw.RunWorkerAsync();
            };
        }

        private void Bw_DoWork(object sender, DoWorkEventArgs e)
        {
            log.Info(@" RALSARELDataService uygulama tarafından başlatılıyor..... ");
            ServiceController sc = ServiceController.GetServices().First(s => s.ServiceName.Contains("RALSARELDataService"));
            sc.Start();
            // Blocks the worker thread, not the caller, until the service reports Running.
            sc.WaitForStatus(ServiceControllerStatus.Running);
        }

        public void OpenRxRALSARELMediaPharmaApp()
        {
            try
            {
                string appExe = RegHelper.AppExe;
                string appDirectory = RegHelper.AppPath;
                // All three settings must be non-empty; otherwise nothing is stopped, copied or
                // launched.
                if (!string.IsNullOrEmpty(appExe) && !string.IsNullOrEmpty(appDirectory) && !string.IsNullOrEmpty(RegHelper.CurrentAppUser))
                {

                    // Existing instances are stopped, and running operations awaited, before the
                    // runtime files are overwritten and a new instance starts.
                    RuntimeUpdater.KillProcess(Process.GetProcesses(), null, "SyteZoRALSAREL");
                    ProcessWaitHandler.WaitRunningOperations();
                    CopyRxRuntimeFilesFromTemp();

                    // Pipe-separated launch arguments: user, password, session guid and an update
                    // flag, giving user|pass|guid|CS_APP_UPDATED after an update and
                    // CS_APP_NON_UPDATED otherwise.
                    string arguments = string.Format("{0}|{1}|{2}|{3}",
                        RegHelper.CurrentAppUser,
                        RegHelper.CurrentAppUserPassword,
                        _userSessionGuid,
                        (DataSession.ApplicationUpdated ? "CS_APP_UPDATED" : "CS_APP_NON_UPDATED"));

                    ProcessStartInfo processStartInfo = new ProcessStartInfo(appExe)
                    {
                        WindowStyle = ProcessWindowStyle.Normal,
                        WorkingDirectory = appDirectory,
                        Arguments = arguments
                    };

                    Process.Start(processStartInfo);
                    // Stored credentials are cleared only after Process.Start returns; if the
                    // start throws, they remain and the error is only logged.
                    RegHelper.CurrentAppUser = string.Empty;
                    RegHelper.CurrentAppUserPassword = string.Empty;
                }
            }
            catch (Exception ex)
            {
                log.Error("[OnApplicationUpdateComplete] SyteZoRALSAREL başlatma sırasında bir hata oluştu : ", ex);
            }
        }

        /// <summary>
        /// Copies only the top-level files of the staging folder into the resources folder,
        /// overwriting files of the same name; subfolders are ignored and a missing staging folder
        /// makes this a no-op.
        /// </summary>
        private static void CopyRxRuntimeFilesFromTemp()
        {

            try
            {
                string filesPath = Path.Combine(RegHelper.AppPath, RxRuntimeTemp);
                string targetPath = Path.Combine(RegHelper.AppPath, ResourcesName);
                if (!Directory.Exists(filesPath))
                {
                    return;
                }

                string[] files = Directory.GetFiles(filesPath);

                foreach (string file in files)
                {
                    // copy each file into it's new directory.
                    string desFileName = Path.Combine(targetPath, Path.GetFileName(file));
                    File.Copy(file, desFileName, true);
                    log.Info($"RxRuntime -" + file + " " + targetPath + " altına kopyalanmıştır.");
                }
            }
            catch (IOException iox)
            {
                // An IOException, such as a file still in use, ends the loop: files copied before
                // it stay replaced and the rest are left as they were. It is sent to the tracker
                // as an alert and not rethrown.
                TrackerSingleton.GetTracker().SendProcessFailAlertEvent("RxRuntime-Files-Copy", "Kullanımda olan dosyalar olduğu için kopyalama iptal edildi." + iox.Message);
                log.Error($"RxRuntime kopyalama iptal edildi. Kullanımda DLL bulundu.", iox);
            }
            catch (Exception ex)
            {
                TrackerSingleton.GetTracker().SendProcessFailAlertEvent("RxRuntime-Files-Copy", "RxRuntime dosya kopyalama sırasında hata oluştu." + ex.Message);
                log.Error($"[CopyRxRuntimeFiles]-RxRuntime dosya kopyalama sırasında hata oluştu", ex);

            }


        }
        /// <summary>
        /// Scans the whole Application event log for PostgreSQL entries from the last two hours. It
        /// returns true only when both signs are found: an Error entry saying postgresql.conf
        /// contains errors, and an Information entry rejecting the Turkish_Turkey.1254 value for a
        /// parameter. Either one alone gives false.
        /// </summary>
        public bool IsTherePostgreSQLLocalizeError()
        {
            bool isError = false;
            bool isWarning = false;
            EventLog eventLog = new EventLog("Application");
            foreach (EventLogEntry entry in eventLog.Entries)
            {
                if (entry.Source.Equals("PostgreSQL"))
                {
                    // Entries older than two hours are skipped so past incidents do not trigger a
                    // repair.
                    if ((DateTime.Now - entry.TimeGenerated).TotalHours > 2)
                    {
                        continue;
                    }
                    if (entry.EntryType == EventLogEntryType.Error &&
                        entry.Message.Contains("postgresql.conf")
                        && entry.Message.Contains("contains errors"))
                    {
                        log.Error("Application Error Event" + " Message: " + entry.Message);

                        isError = true;
                    }
                    else if (entry.EntryType == EventLogEntryType.Information
                        && entry.Message.Contains("invalid value for parameter") && entry.Message.Contains("Turkish_Turkey.1254"))
                    {
                        log.Error("Application Information Event" + " Message: " + entry.Message);
                        isWarning = true;
                    }
                }
            }
            return isError && isWarning;
        }

        /// <summary>
        /// When the fault is detected, reports a critical tracker event and runs the locale
        /// installer from the application folder, downloading it first when the file is absent.
        /// </summary>
        public void CheckPostgreSQLLocalizeError()
        {
            if (IsTherePostgreSQLLocalizeError())
            {
                string DownloadedFilePath = string.Format(RegHelper.AppPath + @"\tr-TR-Turkey.msi");
                var info = "Microsoft KB5031455 Güncelleme Uyarısı - 31.10.2023 tarihinde Microsoftta yapılacak olan Turkey - Türkiye düzenlemesi ile birlikte veri tabanı sunucularımızda sorun oluşmaktadır.";
                log.Error(info);
                TrackerSingleton.GetTracker().SendProcessFailCriticalEvent("LocalizeCheck", info);
                if (File.Exists(DownloadedFilePath))
                {
                    RunLocalizeSettingApplication(DownloadedFilePath);
                }
                else
                {
                    DownloadLocalizeSettingApplication(DownloadedFilePath);
                }
            }
        }

        /// <summary>
        /// Runs msiexec with /i and /quiet, so the install has no UI, and waits for it to exit.
        /// Exit code 0 is logged and tracked as success; any other code is tracked as a critical
        /// failure. Exceptions are not caught here, so when the package already exists, a failure
        /// reaches the caller of CheckPostgreSQLLocalizeError.
        /// </summary>
        public void RunLocalizeSettingApplication(string DownloadedFilePath)
        {
            ProcessStartInfo startInfo = new ProcessStartInfo
            {
                FileName = "msiexec.exe",
                Arguments = $"/i \"{DownloadedFilePath}\" /quiet",
                CreateNoWindow = true,
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            };


            Process process = new Process
            {
                StartInfo = startInfo
            };

            using (Process process2 = process)
            {
                process2.Start();

                // Both redirected streams are read to the end before WaitForExit, so the log
                // receives the installer's full text.
                string output = process2.StandardOutput.ReadToEnd();
                string error = process2.StandardError.ReadToEnd();

                process2.WaitForExit();

                log.Info("Output: " + output);
                log.Error("Error: " + error);

                // Başarıyla yükleme durumu kontrolü
                if (process2.ExitCode == 0)
                {
                    log.Info("MSI başarıyla yüklendi.");
                    TrackerSingleton.GetTracker().SendProcessInfoEvent("RunLocalizeSettingApplication", " tr-TR-Turkey.msi  dosyası başarıyla yüklendi.");
                }
                else
                {
                    log.Info("MSI yükleme hatası. Kod: " + process2.ExitCode);
                    TrackerSingleton.GetTracker().SendProcessFailCriticalEvent("LocalizeCheck", "MSI yükleme hatası. Kod: " + process2.ExitCode);
                }
            }

        }

        /// <summary>
        /// Downloads the installer to the given path and runs it; any failure in the download or
        /// the install is logged and swallowed.
        /// </summary>
        public void DownloadLocalizeSettingApplication(string DownloadedFilePath)
        {
            try
            {
                using (WebClient client = new WebClient())
                {
                    string fileUrl = "https://updates.example/tr-TR-Turkey.msi"; // Dosyanın indirileceği URL
                                                                                // Dosyayı indir
                    client.DownloadFile(new Uri(fileUrl), DownloadedFilePath);
                    RunLocalizeSettingApplication(DownloadedFilePath);
                }
            }
            catch (Exception ex)
            {
                log.Error("[CheckPostgreSQLLocalizeError] Downloaded", ex);

            }
            

        }

        /// <summary>
        /// Database start-up entry point: the connection details are set and the window's
        /// connection check is run only when CheckDbServiceRunning succeeds. Otherwise, or on any
        /// exception, the user gets an alert instead.
        /// </summary>
        public void DBIslemleri(RalsarelMainWindow form)
        {
            try
            {

                if (CheckDbServiceRunning())
                {
                    // Set first so the form's connection check runs with the connection details in
                    // place.
                    DatabaseConnectionHelper.SetDBConnectionInfo();
                    form.CheckDBConnection();
                }
                else
                {
                    RalsarelCustomAlert.Show("Sisteminizde veritabanı problemi bulunmaktadır. Lütfen teknik ekip ile iletişime geçiniz.", AlertEnum.AlertType.Warning, "Uyarı");
                }
            }
            catch (Exception ex)
            {
                log.Error("[RalsarelMainWindowFunctions] DBIslemlerinde bir hata oluştu.", ex);
                RalsarelCustomAlert.Show("Açılış işlemlerinde hata oluştu." + ex.Message, AlertEnum.AlertType.Error, "Uyarı");
            }
        }

    }
}
