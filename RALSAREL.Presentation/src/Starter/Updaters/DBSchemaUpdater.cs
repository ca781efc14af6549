/*
 * Runs structural database updates on a BackgroundWorker, tracking progress against
 * RegHelper.SchemaVersion. ProcessDbSchemaUpdates keeps the update list and screen in static
 * fields for bw_DoWork to read. Each newer script is downloaded from its corrected URL, decoded
 * with code page 1254, decrypted and executed, and SchemaVersion is then set to the update's
 * version. The first failure is recorded on the schema tracker event, logged and shown, and no
 * further updates run. OnDbSchemaUpdateComplete is raised at the end whether or not anything was
 * applied.
 */
using System;
using RALSAREL.Presentation.Starter.Pages.Guncelleme.UserControls;
using RALSAREL.Entegration.UpdateServiceEntegration.UpdateService;
using System.ComponentModel;
using RALSAREL.Common.Helpers;
using System.Linq;
using System.Net;
using RALSAREL.Data;
using RALSAREL.Common.Helpers.Encryption;
using RALSAREL.Entegration.Track;
using RALSAREL.Entegration.Track.Models.Events;
using System.Text;

namespace RALSAREL.Presentation.Starter.Updaters
{
    public class DBSchemaUpdater
    {
        private static readonly SchemaUpdateInfoEvent Event = TrackerSingleton.GetTracker().GetEvent<SchemaUpdateInfoEvent>();
        private static GuncellemeSayfasi UpdateScreen;
        private static DatabaseUpdateUrlList _dbUpdates;
        public static EventHandler OnDbSchemaUpdateComplete;

        /// <summary>
        /// Skips the worker for a null or empty list and calls the completion handler
        /// synchronously. OnDbSchemaUpdateComplete is invoked without a null check, so it has to be
        /// set first.
        /// </summary>
        public static void ProcessDbSchemaUpdates(DatabaseUpdateUrlList dUpdates, GuncellemeSayfasi updateScreen)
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
        /// Does not look at e, so errors from DoWork are not reported through this handler.
        /// </summary>
        private static void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            OnDbSchemaUpdateComplete(null, null);
        }

        private static void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            // Start version for the tracked event, taken once before the loop.
            Event.FromVersion = RegHelper.SchemaVersion;

            foreach (var updateInfo in _dbUpdates.DatabaseUpdateUrls)
            {
                // Read fresh every iteration. With SchemaVersion 2.0 and updates 2.1 then 2.2,
                // both run; if the list were 2.2 then 2.1, the 2.1 update would be skipped as
                // already applied.
                Version dbVersion = new Version(RegHelper.SchemaVersion);
                Version updateVersion = new Version(updateInfo.UpdateVersion);
                if (dbVersion < updateVersion) // Yani şimdiki veritabanı versionundan daha büyükse yapıyorsa apply updateleri
                {
                    Event.ToVersion = updateInfo.UpdateVersion;

                    SystemHelpers.LogInfo($"{updateInfo.UpdateVersion} numaralı yapısal veritabanı güncellemesi uygulanıyor");
                    UpdateScreen.Invoke(new Action(() => { UpdateScreen.lblProgresInformation.SetTextAsycControl = $"{updateInfo.UpdateVersion} numaralı yapısal veritabanı güncellemesi uygulanıyor"; }));

                    try
                    {
                        WebClient client = new WebClient();
                        updateInfo.UpdateUrl = UpdateScreen.FixedUrlForBackwardCompatibility(updateInfo.UpdateUrl);
                        Byte[] data = client.DownloadData(updateInfo.UpdateUrl);
                        var encodedString = Encoding.GetEncoding(1254).GetString(data);
                        encodedString = EncryptBuilder.DecryptText(encodedString);
                        Data.DependencyController.Build.GetCommandExecuter(true).ExecuteCommandNonReader(encodedString, true);
                        // Post-check: if SchemaVersion already reached this update while the
                        // script ran, the throw sends control to the catch and stops further
                        // updates.
                        if (new Version(RegHelper.SchemaVersion) < updateVersion) // UPDATE İŞLEMİ BAŞKA BİLGİSAYAR TARAFINDAN YAPILMIŞ MI DİYE KONTROL EDİLİYOR.
                        {
                            RegHelper.SchemaVersion = updateInfo.UpdateVersion;
                            SystemHelpers.LogInfo($"{updateInfo.UpdateVersion} numaralı yapısal veritabanı güncellemesi uygulandı.");
                        }
                        else
                        {
                            throw new Exception("Alınan şema güncelleme başka bilgisayar tarafından önceden alınmış görünmektedir. Version :" + updateInfo.UpdateVersion);
                        }
                    }
                    catch (Exception ex)
                    {
                        Event.Error = "[ProcessSchemaUpdates] - Güncelleme sırasında hata oluştu. Hata: " + ex.Message;
                        SystemHelpers.LogError("DBSchemaUpdater bw_DoWork", ex);
                        System.Windows.Forms.MessageBox.Show("Güncelleme sırasında hata ile karşılaşıldı. Teknik ekip ile iletişime geçiniz.");
                        // Stops the foreach, so updates after a failed one are not applied in this
                        // run.
                        break;
                    }
                }
                else
                {
                    SystemHelpers.LogInfo($"{updateInfo.UpdateVersion} numaralı yapısal şema güncellemesi veritabanı sürümü ilerde olduğu için uygulanmadı. Başka bilgisayar tarafından daha önce uygulanmış.");
                }
            }
        }
    }
}
