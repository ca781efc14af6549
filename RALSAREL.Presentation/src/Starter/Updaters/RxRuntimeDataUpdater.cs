/*
 * Runs an online data update on a background worker and reports its progress to the update screen.
 * Process stores the update list and screen in static fields, then starts bw_DoWork. bw_DoWork
 * launches UpdateHelper.OnlineUpdateDoWork as a task and polls UpdateHelper.Response every half
 * second until the task faults, a result appears or a REST error is flagged. Version numbers and
 * any error are written to a shared tracking event, and OnUpdateComplete is raised when the worker
 * finishes, whether it succeeded or not.
 */
using DevExpress.XtraGrid.Views.Layout.ViewInfo;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.Logs;
using RALSAREL.Entegration.Track.Models.Events;
using RALSAREL.Entegration.Track;
using RALSAREL.Presentation.Resources.SnackBar.RalsarelMessageEnum;
using RALSAREL.Presentation.Starter.Object.GuncellemeLog;
using RALSAREL.Presentation.Starter.Pages.Guncelleme.UserControls;
using Rx.Runtime.Helper;
using Rx.Runtime.Helper.Dto;
using Rx.Runtime.Helper.RestJson;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Management;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Data.Entity;
using System.Threading.Tasks;

namespace RALSAREL.Presentation.Starter.Updaters
{
    public static class RxRuntimeDataUpdater
    {
        /// <summary>
        /// Set by Process before the worker starts and read by bw_DoWork; a later call to Process
        /// replaces both fields.
        /// </summary>
        static PcUpdateRestResponseAsList _updateAsList;
        static GuncellemeSayfasi UpdateScreen;
        public static EventHandler OnUpdateComplete;
        private static readonly RalsarelLogger log = RalsarelLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// One event object shared by all runs; FromVersion, ToVersion and Error are written onto
        /// it during an update.
        /// </summary>
        private static readonly RxDataUpdateInfoEvent Event = TrackerSingleton.GetTracker().GetEvent<RxDataUpdateInfoEvent>();
        public static void Process(PcUpdateRestResponseAsList updateList, GuncellemeSayfasi updateScreen)
        {
            _updateAsList = updateList;
            UpdateScreen = updateScreen;

            var backgroundWorker = new BackgroundWorker();
            backgroundWorker.DoWork += bw_DoWork;
            backgroundWorker.RunWorkerCompleted += bw_RunWorkerCompleted;
            backgroundWorker.RunWorkerAsync();
        }

        private static void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // bw_DoWork catches its own exceptions, so this handler runs after failed updates too.
            OnUpdateComplete.Invoke(null, null);
        }

        private static void bw_DoWork(object sender, DoWorkEventArgs e)
        {

            Event.FromVersion = global::Data.Entity.Ayarlar.Version?.ToString()?.Split('.').Last();
            try
            {
                Exception faultException = null;
                Task<int> task = new Task<int>(() => global::Data.Entity.UpdateHelper.OnlineUpdateDoWork(
                    Directory.GetParent(Assembly.GetExecutingAssembly().Location).FullName, _updateAsList.update, null));
                // Captures the first inner exception only when the task faults, so the polling
                // loop below can stop.
                task.ContinueWith(task1 =>
                {
                    if (task1.Exception != null)
                    {
                        faultException = task1.Exception.InnerException;
                    }
                }, TaskContinuationOptions.OnlyOnFaulted);
                task.Start();
                global::Data.Entity.UpdateResponse resp = global::Data.Entity.UpdateHelper.Response;
                // Loops while no fault has been captured, no BwResult exists and no RestError is
                // flagged; a null response means the update has not reported anything yet.
                while (faultException is null && resp?.BwResult is null && (resp is null || !resp.RestError))
                {
                    if (resp != null)
                    {
                        global::Data.Entity.Progress progress = null;
                        string updateDescription = "";
                        string pcUpdateToppingVersion = resp?.version?.Split('.').Last();
                        Event.ToVersion = pcUpdateToppingVersion;
                        // Status 1 shows download progress and status 2 shows apply progress; with
                        // any other status progress stays null and the screen is not updated.
                        if (resp.SetWorkingStatus == 1 && resp.DownloadProgress != null)
                        {
                            progress = resp.DownloadProgress;
                            updateDescription = $"SyteZo {pcUpdateToppingVersion}. Güncelleme indiriliyor {progress.Description ?? ""}...%{progress.Position}";
                        }


                        if (resp.SetWorkingStatus == 2 && resp.ApplyProgress != null)
                        {
                            progress = resp.ApplyProgress;
                            updateDescription = $"SyteZo {pcUpdateToppingVersion}. Güncelleme için {progress.FileName ?? ""}...%{progress.Position}";
                        }

                        if (progress != null)
                        {
                            log.Info("{0} {1} {2}...%{3}", resp?.version, progress.FileName ?? "", progress.Description ?? "", progress.Position);
                            // The label is set through Invoke because this code runs on the worker
                            // thread.
                            UpdateScreen?.Invoke(new Action(() =>
                            {
                                UpdateScreen.lblProgresInformation.SetTextAsycControl = updateDescription;
                            }));
                        }
                    }

                    Thread.Sleep(500);
                    resp = global::Data.Entity.UpdateHelper.Response;
                }
                // A captured fault or a REST error is thrown into the catch below, so both are
                // reported the same way.
                if (faultException != null || (resp != null && resp.RestError))
                {
                    throw faultException;
                }
                var result = resp.BwResult;

            }
            catch (Exception ex)
            {
                Event.Error = "[RxRuntimeDataUpdater-Process] - Güncelleme sırasında hata oluştu. Hata: " + ex.Message;
                log.Error("[RxRuntimeDataUpdater bw_DoWork] RxMp güncellemesi sırasında hata oluştu.", ex);
                MessageBox.Show("Güncelleme sırasında hata ile karşılaşıldı. Teknik ekip ile iletişime geçiniz.");
            }
            finally
            {
                WaitForSendingUpdateInformation();

            }
        }

        /// <summary>
        /// Waits up to five times 500 ms, 2.5 seconds in all, for pending update information to be
        /// sent, stopping early once UpdateHelper.HasUpdateInformation returns false.
        /// </summary>
        private static void WaitForSendingUpdateInformation()
        {
            for (var i = 0; global::Data.Entity.UpdateHelper.HasUpdateInformation() && i < 5; i++)
            {
                log.Info("[RxRuntimeDataUpdater bw_DoWork] RxMp Güncelleme bilgisinin gönderilmesi bekleniyor.");
                Thread.Sleep(500);
            }
        }
    }
}
