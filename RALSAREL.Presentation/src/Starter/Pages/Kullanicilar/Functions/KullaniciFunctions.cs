/*
 * Loads and changes user records for a user-management page, and keeps the results in public
 * fields that the page's grid and forms read. Two overloads fill KullaniciListesi. The
 * parameterless one runs a raw SQL select and then asks KullaniciGrid to redraw, so KullaniciGrid
 * must be set before it or any session-ending or deactivation method runs. The other goes through
 * a select-all transaction and returns the list. Session ending uses direct SQL updates, while
 * deactivation, insert and update go through transactions; the session and deactivation methods
 * reload the list and grid afterwards.
 */
using RALSAREL.Business.Transactions.Authentication;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Logs;
using RALSAREL.Presentation.Controls.BaseControls;
using RALSAREL.Presentation.Starter.Helper;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RALSAREL.Presentation.Starter.Pages.Kullanicilar.Functions
{
    public class KullaniciFunctions : RalsarelFunction
    {
        #region Global
        /// <summary>
        /// Replaced wholesale by either overload of KullanicilariGetir; it starts empty so the grid
        /// can read it before any load.
        /// </summary>
        public List<ralsarel_tbl_kullanicilar> KullaniciListesi = new List<ralsarel_tbl_kullanicilar>();
        public List<ralsarel_tbl_kullanici_tipleri> KullaniciTipi = new List<ralsarel_tbl_kullanici_tipleri>();
        /// <summary>
        /// Holds the name passed to the last successful insert or update; nothing here clears it.
        /// </summary>
        public string SonKullanici;
        public KullaniciEkleme KullaniciEkleme { get; set; }
        public KullaniciGrid KullaniciGrid { get; set; }
        private static readonly RalsarelLogger log = RalsarelLogger.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        #endregion
        
        #region Füksiyonlar

        public void KullanicilariGetir()
        {
            var DBExecuter = Data.DependencyController.Build.GetCommandExecuter(true);
            // The id > 0 filter leaves out rows with id zero or below; deleted rows are not
            // filtered here, unlike in the other overload.
            string query = @"SELECT * FROM ralsarel_tbl_kullanicilar WHERE id > 0;";
            var resultBag = DBExecuter.ExecuteReaderCommand(query, false);
            // When the query yields nothing, the previous list stays in place, yet the grid is
            // still redrawn below.
            if (resultBag.HasValue)
            {
                KullaniciListesi = resultBag.FirstTable.MapMultipleObject<ralsarel_tbl_kullanicilar>();
            }
            KullaniciGrid.GridDoldur();
        }       
        /// <summary>
        /// With silinenleriGetirme true (the default), only rows whose is_deleted is exactly true
        /// are dropped; for example, three rows flagged true, false, true leave one.
        /// </summary>
        public List<ralsarel_tbl_kullanicilar> KullanicilariGetir(bool silinenleriGetirme = true)
        {
            try {
                var response = CallTransaction<KullanicilarSelectAllTransaction>(new ObjectSelectAllRequest()) as ObjectSelectAllResponse;
                if (response != null && response.IsTransactionSuccess)
                {
                    // The cast expects SelectedAllItem to hold an array of this row type; anything
                    // else throws and lands in the catch below.
                    KullaniciListesi = ((ralsarel_tbl_kullanicilar[])response.SelectedAllItem).ToList();
                    if (silinenleriGetirme) {
                        KullaniciListesi = KullaniciListesi.Where(u => u.is_deleted != true).ToList();
                    }
                   
                }
                else {
				  // A null or failed response empties the field as well as the returned list.
				  KullaniciListesi = new List<ralsarel_tbl_kullanicilar>();
				}

            } catch (Exception exc) {
                // On an exception the field keeps its earlier contents while the caller gets a new
                // empty list, so the two can differ.
                log.Error("[KullaniciFunstions] - KullanicilariGetir methodunda hata oluştu.", exc);
                return new List<ralsarel_tbl_kullanicilar>();
            }
            return KullaniciListesi;
        }

        public void KullaniciTipGetir()
        {
            var DBExecuter = Data.DependencyController.Build.GetCommandExecuter(true);
            string query = @"SELECT * FROM ralsarel_tbl_kullanici_tipleri";
            var resultBag = DBExecuter.ExecuteReaderCommand(query, false);

            // Without a result, KullaniciTipi keeps its previous entries.
            if (resultBag.HasValue)
            {
                KullaniciTipi = resultBag.FirstTable.MapMultipleObject<ralsarel_tbl_kullanici_tipleri>();
            }
        }

        public void TumKullaniciOturumSonlandir()
        {
            var DBExecuter = Data.DependencyController.Build.GetCommandExecuter(true);
            // With no WHERE clause, every user row is marked inactive and given an empty session
            // key.
            string query = "UPDATE ralsarel_tbl_kullanicilar SET kullanici_aktif = false, user_session_key='' ";
            var resultBag = DBExecuter.ExecuteReaderCommand(query, false);
        
            RalsarelCustomAlert.Show("Tüm mevcut oturumlar kapatılmıştır", AlertEnum.AlertType.Success, "Uyarı");
            // Calls the parameterless overload, so the grid is redrawn from the SQL select, which
            // includes deleted rows.
            KullanicilariGetir();
        }
        public void KullaniciOturumSonlandir(ralsarel_tbl_kullanicilar kullanici)
        {
            string query = string.Format(@"UPDATE ralsarel_tbl_kullanicilar SET kullanici_aktif = false, user_session_key='' WHERE id = {0}", kullanici.id);
            var DBExecuter = Data.DependencyController.Build.GetCommandExecuter(true);
            var resultBag = DBExecuter.ExecuteReaderCommand(query, false);
        
            RalsarelCustomAlert.Show("Mevcut oturum kapatılmıştır",AlertEnum.AlertType.Success,"Uyarı");
            KullanicilariGetir();
        }
        public void KullaniciPasifeCek(ralsarel_tbl_kullanicilar kullanici)
        {
            DeleteUserRequest request = new DeleteUserRequest();
            request.DeleteItem= kullanici;
            request.TamamenSil = false;
            KullanicilarDeleteTransaction temp = new KullanicilarDeleteTransaction();

            var response = CallTransaction<KullanicilarDeleteTransaction>(request) as ObjectDeleteResponse;

            if (response != null && response.IsTransactionSuccess)
            {
               RalsarelCustomAlert.Show("Kullanıcı pasif edilmiştir", AlertEnum.AlertType.Success, "Uyarı");
            }
            else {
                RalsarelCustomAlert.Show("Kullanıcı silme işleminde hata oluştu!!", AlertEnum.AlertType.Error, "Uyarı");
            }

            // Runs whether the transaction succeeded or not, so the grid shows the stored state
            // after either alert.
            KullanicilariGetir();
        }
        public void KullaniciEkle(string kullanici_adi, string kullanici_sifre, int kullanici_tipi)
        {
            try {
                ralsarel_tbl_kullanicilar yeniKullanici = new ralsarel_tbl_kullanicilar();
                // Only the name is trimmed and the password is kept as given; a null name throws
                // here and gets the same error alert as a failed transaction.
                yeniKullanici.kullanici_adi = kullanici_adi.Trim();
                yeniKullanici.kullanici_sifre = kullanici_sifre;
                yeniKullanici.kullanici_tipi = kullanici_tipi;
                yeniKullanici.last_active_date = DateTime.Now;
                yeniKullanici.user_session_key = string.Empty;
                var response = CallTransaction<KullanicilarInsertTransaction>(new ObjectInsertRequest() { InsertItem = yeniKullanici }) as ObjectInsertResponse;

                if (response != null && response.IsTransactionSuccess)
                {
                    RalsarelCustomAlert.Show("Kullanıcı oluşturulmuştur.", AlertEnum.AlertType.Success, "Uyarı");
                    // Stores the untrimmed argument, so " x " is kept with its spaces even though
                    // the saved name is "x".
                    SonKullanici = kullanici_adi;
                }
                else {
                    RalsarelCustomAlert.Show("Kullanıcı eklemede hata oluştu.", AlertEnum.AlertType.Error, "Uyarı");
                }
            } catch (Exception)
            {
                RalsarelCustomAlert.Show("Kullanıcı eklemede hata oluştu.", AlertEnum.AlertType.Error, "Uyarı");
            }
        }
        public void KullaniciSifreDegistir(string kullanici_adi, string kullanici_sifre, int kullanici_tipi, int kullaniciId)
        {
            // Name, password and type travel together in one update item, and its other fields
            // keep their defaults. kullaniciId is narrowed with Convert.ToInt16, so an id above
            // 32767 throws OverflowException, which this method does not catch.
            var response = CallTransaction<KullanicilarUpdateTransaction>(new ObjectUpdateRequest()
                {
                UpdateItem = new ralsarel_tbl_kullanicilar()
                {
                    kullanici_tipi = kullanici_tipi,
                    kullanici_sifre = kullanici_sifre,
                    kullanici_adi = kullanici_adi,
                    id = Convert.ToInt16(kullaniciId),
                }
            }) as ObjectUpdateResponse;

            // A null or failed response shows no alert and leaves SonKullanici unchanged.
            if (response != null && response.IsTransactionSuccess)
            {
                SonKullanici = kullanici_adi;
                RalsarelCustomAlert.Show("Kullanıcı düzenlenmiştir.", AlertEnum.AlertType.Success, "Uyarı");
            }
        }
        #endregion
    }
}
