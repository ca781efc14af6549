/*
 * Applies downloaded data update scripts to the database on a BackgroundWorker, in list order, and
 * raises OnDbDataUpdateComplete when done. ProcessDbUpdates stores the update list and screen in
 * static fields that bw_DoWork reads, so one run at a time shares that state. Each script newer
 * than RegHelper.DBVersion is downloaded, decoded, decrypted, executed, and then recorded as the
 * new DBVersion. The first failure shows a message and stops the remaining updates, and versions
 * and the error are written to a tracker event.
 */
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Helpers.Encryption;
using RALSAREL.Data;
using RALSAREL.Entegration.Track;
using RALSAREL.Entegration.Track.Models.Events;
using RALSAREL.Entegration.UpdateServiceEntegration.UpdateService;
using RALSAREL.Presentation.Starter.Pages.Guncelleme.UserControls;
using System;
using System.ComponentModel;
using System.Linq;
using System.Net;

namespace RALSAREL.Presentation.Starter.Updaters
{
    public static class DBDataUpdater
    {
        private static GuncellemeSayfasi UpdateScreen;
        private static DatabaseUpdateUrlList _dbUpdates;
        public static EventHandler OnDbDataUpdateComplete;

        /// <summary>
        /// With a null or empty list no worker starts, and the completion handler is called
        /// directly on the caller's thread, so OnDbDataUpdateComplete still fires. It is invoked
        /// without a null check, so it has to be assigned before this call.
        /// </summary>
        public static void ProcessDbUpdates(DatabaseUpdateUrlList dUpdates, GuncellemeSayfasi updateScreen)
        {
            _dbUpdates = dUpdates;
            UpdateScreen = updateScreen;

            BackgroundWorker bw = new BackgroundWorker();
            bw.DoWork += new DoWorkEventHandler(bw_DoWork);
            bw.RunWorkerCompleted +=
            new RunWorkerCompletedEventHandler(bw_RunWorkerCompleted);
            if (dUpdates.DatabaseUpdateUrls != null && dUpdates.DatabaseUpdateUrls.Count() > 0)
                bw.RunWorkerAsync();
            else
                bw_RunWorkerCompleted(null, null);
        }

        /// <summary>
        /// Ignores the worker result, so completion is signalled the same way after success, a
        /// stopped loop, or an exception thrown in DoWork.
        /// </summary>
        private static void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            OnDbDataUpdateComplete(null, null);
        }

        private static void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            // Records the version before any update as the starting point of the tracked event.
            Event.FromVersion = RegHelper.DBVersion;

            foreach (DatabaseUpdateUrl updateInfo in _dbUpdates.DatabaseUpdateUrls)
            {
                // The version is re-read on each pass, so an update just recorded raises the bar
                // for the next. Version compares numerically, so 1.9 is below 1.10. Parsing sits
                // outside the try, so a malformed version string ends DoWork with that exception.
                Version dbVersion = new Version(RegHelper.DBVersion);
                Version updateVersion = new Version(updateInfo.UpdateVersion);
                if (dbVersion < updateVersion)
                {// Yani şimdiki veritabanı versionundan daha büyükse yapıyorsa apply updateleri
                    SystemHelpers.LogInfo($"{updateInfo.UpdateVersion} numaralı veri güncellemesi uygulanıyor.");

                    Event.ToVersion = updateInfo.UpdateVersion;
                    UpdateScreen.Invoke(new Action(() => { UpdateScreen.lblProgresInformation.SetTextAsycControl = $"{updateInfo.UpdateVersion} numaralı veri güncellemesi uygulanıyor"; }));

                    try
                    {
                        WebClient client = new WebClient();
                        // The corrected URL is written back onto the list item.
                        updateInfo.UpdateUrl = UpdateScreen.FixedUrlForBackwardCompatibility(updateInfo.UpdateUrl);
                        Byte[] data = client.DownloadData(updateInfo.UpdateUrl);
                        // The bytes are read as code page 1254 text, and decryption then yields
                        // the SQL that is executed next.
                        var encodedString = System.Text.Encoding.GetEncoding(1254).GetString(data);
                        encodedString = EncryptBuilder.DecryptText(encodedString);
                        Data.DependencyController.Build.GetCommandExecuter(true).ExecuteCommandNonReader(encodedString, true);
                        // The version is read again after the script runs. If it is no longer
                        // below the update, the throw below routes to the catch and stops the
                        // loop, even though the script has already executed.
                        if (new Version(RegHelper.DBVersion) < updateVersion)  // UPDATE İŞLEMİ BAŞKA BİLGİSAYAR TARAFINDAN YAPILMIŞ MI DİYE KONTROL EDİLİYOR.
                        {
                            RegHelper.DBVersion = updateInfo.UpdateVersion;
                            SystemHelpers.LogInfo($"{updateInfo.UpdateVersion} numaralı veri güncellemesi  uygulandı.");
                        }
                        else
                        {
                            throw new Exception("Alınan veri güncelleme başka bilgisayar tarafından önceden alınmış görünmektedir. Version :" + updateInfo.UpdateVersion);
                        }
                    }
                    catch (Exception ex)
                    {
                        Event.Error = "[ProcessDbUpdates] - Güncelleme sırasında hata oluştu. Hata: " + ex.Message;
                        SystemHelpers.LogError("DBDataUpdater bw_DoWork ", ex);
                        System.Windows.Forms.MessageBox.Show("Güncelleme sırasında hata oluştu. Hatanın sebebini bulmak için detaylar teknik ekibe raporlandı. Gün içinde düzeltme gerçekleşmezse veya bu hata mesajı bir kaç kez gelirse Teknik ekip ile iletişime geçiniz.");
                        // Ends the whole loop, so no later update is attempted after any failure.
                        break;
                    }
                }
                else
                {
                    SystemHelpers.LogInfo($"{updateInfo.UpdateVersion} numaralı yapısal veri güncellemesi veritabanı sürümü ilerde olduğu için uygulanmadı. Başka bilgisayar tarafından daha önce uygulanmış.");
                }
            }
        }
        /// <summary>
        /// Shared tracker event, created when the class is initialised, that every run writes to.
        /// </summary>
        private static readonly DataUpdateInfoEvent Event = TrackerSingleton.GetTracker().GetEvent<DataUpdateInfoEvent>();
    }
}
