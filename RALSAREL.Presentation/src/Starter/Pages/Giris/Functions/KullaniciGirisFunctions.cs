/*
 * Loads user rows and ends idle sessions in the ralsarel_tbl_kullanicilar table, using a command
 * executer built by Data.DependencyController for each call. KullanicilariGetir replaces
 * KullaniciListesi only when the query returns data, so an empty result keeps the previous list.
 * KullaniciOturumSonlandir logs any failure and shows it in an alert instead of throwing.
 * KullanicilariYenile forwards to the KullaniciGiris property, so that property must be assigned
 * before the call or it throws NullReferenceException.
 */
using System;
using System.Collections.Generic;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Logs;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.Interfaces;
using RALSAREL.Presentation.Controls.BaseControls;
using RALSAREL.Presentation.Starter.Helper;


namespace RALSAREL.Presentation.Starter.Pages.Giris.Functions
{
    #region KullaniciGirisFunctions

    public class KullaniciGirisFunctions : RalsarelFunction
    {
        #region SubObject

        public List<ralsarel_tbl_kullanicilar> KullaniciListesi = new List<ralsarel_tbl_kullanicilar>();

        public KullaniciGiris KullaniciGiris { get; set; }
        public bool loginLock;

        #endregion

        #region Methods

        public void KullanicilariGetir()
        {
            ICommandExecuter commandExecuter = Data.DependencyController.Build.GetCommandExecuter(); ;
            string query = "SELECT * FROM ralsarel_tbl_kullanicilar ;";

            ResultBag resultBag = commandExecuter.ExecuteReaderCommand(query);

            if (resultBag.HasValue)
            {
                KullaniciListesi = resultBag.FirstTable.MapMultipleObject<ralsarel_tbl_kullanicilar>();
            }
        }

        public void KullaniciOturumSonlandir()
        {
            try
            {
                ICommandExecuter commandExecuter = Data.DependencyController.Build.GetCommandExecuter(); ;

                // Compares against the database clock, not the local one. A row last active at
                // 10:00:00 is cleared by a run at 10:03:01 but kept by a run at 10:02:59.
                string query = "UPDATE ralsarel_tbl_kullanicilar SET kullanici_aktif = false,  user_session_key = '' WHERE last_active_date < current_timestamp - interval '3 minutes';";
                commandExecuter.ExecuteCommandNonReader(query);
            }
            catch (Exception ex)
            {
                log.Error("KullaniciOturumSonlandir işleminde hata oluştu", ex);
                // Shows the inner exception's full text when there is one, otherwise the outer
                // message.
                RalsarelCustomAlert.Show(ex.InnerException?.ToString() ?? ex.Message, AlertEnum.AlertType.Warning, "Uyarı");
            }
        }

        public void KullanicilariYenile(string user) => KullaniciGiris.KullaniciAyarla(user);
        #endregion

        #region Logger

        private static readonly RalsarelLogger log = RalsarelLogger.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        #endregion
    }

    #endregion
}
