/*
 * Loads the startup reference data into static holders one step after another, announcing each
 * step through OnStatusChanged. The DBOptions overload first stores the options in SystemOptions,
 * then runs the same sequence as the parameterless overload. Pharmacy settings are loaded first
 * because later steps read EczaneAyarlari.Ayarlar. The sales-list activity step and the FarmaInbox
 * type load both depend on them. An exception from any step stops the remaining steps and is
 * logged as an error, while data already loaded stays in place. Two further events relay product
 * and account (cari) updates to their subscribers.
 */
using System;
using System.Collections.Generic;
using RALSAREL.Data.DependencyController;
using RALSAREL.Common.Objects;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Logs;
using RALSAREL.Common.Objects.SystemTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.StaticData.Ayarlar;
using FileDownloader;
using RALSAREL.Entegration.FarmaInbox;

namespace RALSAREL.Common.StaticData
{
    public class Builder
    {/// <summary>
     /// Eczane satışlarının aktiflik durumu
     /// </summary>
        private const string CS_AKTIFLIK_DURUM_PNAME = "_aktiflik_durum";
        /// <summary>
        /// Eczane Satışlarının aktiflik aralığı
        /// </summary>
        private const string CS_AKTIFLIK_ARALIK_PNAME = "_aktiflik_aralik";
        /// <summary>
        /// Sql proc kaydı
        /// </summary>
        private const string CS_AKTIFLIK_SPNAME = "fun_mustahzar_temel_set_satis_aktiflik";        
        /// <summary>
        /// Raised before each loading step. The sender is the status message string and the
        /// arguments are empty.
        /// </summary>
        public static event EventHandler OnStatusChanged;
        public static event EventHandler OnUrunlerUpdate;
        public static event EventHandler OnCariDataUpdate;

        private static readonly RalsarelLogger Logger = RalsarelLogger.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        public static void BuildStaticData(DBOptions sOptions)
        {
            Ayarlar.SystemOptions.DatabaseOptions = sOptions;
            BuildData();
        }

        static void BuildData()
        {
            try
            {
                OnStatusChanged.Invoke("Ayarlar Alınıyor", EventArgs.Empty);
                EczaneAyarlari.BuildData();

                //Static data okunurken memory ve transaction eyslog var mı bak
                RalsarelStatic.BuildData();

                //Satış ilaç listesi aktiflik ayar kontrolü
                if (EczaneAyarlari.Ayarlar.urun_listeleme_satista_aktiflik != -1)
                {
                    // A setting of -1 skips this step. For example, a setting of 3 sends true plus
                    // the date three months before now to the stored procedure.
                    OnStatusChanged.Invoke("Satış İlaç Listesi Ayarlanıyor", EventArgs.Empty);
                    var commandExecuter = Build.GetCommandExecuter();
                    // A failure of the stored procedure is ignored, so the rest of the startup
                    // sequence still runs.
                    try
                    {
                        var pBag = new ParameterBag();
                        pBag.AddNewParameter(CS_AKTIFLIK_DURUM_PNAME, true);
                        pBag.AddNewParameter(CS_AKTIFLIK_ARALIK_PNAME, DateTime.Now.AddMonths(EczaneAyarlari.Ayarlar.urun_listeleme_satista_aktiflik * -1));//Ay bilgisine -1 ile çarpma nedeni iki fonction dan birisinin aylara göre işlem yapmak (* -1 Ay olan kısmı 1 ay geriye dönmek için)
                        commandExecuter.ExecuteSpNonReader(CS_AKTIFLIK_SPNAME, pBag);
                    }
                    catch
                    {
                    }
                }
                
                OnStatusChanged.Invoke("Versiyon Bilgileri Alınıyor", EventArgs.Empty);
                Versiyon.BuildData();

                OnStatusChanged.Invoke("Firma Verileri Alınıyor", EventArgs.Empty);
                Firmalar.BuildData();

                OnStatusChanged.Invoke("RxMediaPharma Bilgileri Alınıyor", EventArgs.Empty);
                GalroLiaPharmaUser.BuildData();
                
                OnStatusChanged.Invoke("Eczane Bilgileri Yüklendi", EventArgs.Empty);
                RxCevaplar.BuildData();

                OnStatusChanged.Invoke("Döviz Bilgileri Alınıyor", EventArgs.Empty);
                Dovizler.BuildData();

                OnStatusChanged.Invoke("Tanımlamalar Alınıyor", EventArgs.Empty);
                Tipler.BuildData();
                Iller.BuildData();

                OnStatusChanged.Invoke("ITS Yapıları Alınıyor", EventArgs.Empty);
                ITSCevapKodlari.BuildCevapKodlari();

                OnStatusChanged.Invoke("Stiller Alınıyor", EventArgs.Empty);
                Styles.BuildStyles();

                OnStatusChanged.Invoke("Kurumlar Ayarlanıyor", EventArgs.Empty);
                Kurumlar.BuildKurumList();

                OnStatusChanged.Invoke("E-fatura bilgileri alınıyor", EventArgs.Empty);
                EFatura.BuildData();
                MedulaStatic.BuildData();

                OnStatusChanged.Invoke("FarmaInbox bilgileriniz alınıyor", EventArgs.Empty);
                FarmaInboxTipler.BuildData();
                ProductRead.BuildData();
                KullaniciListesi.BuildData();
                OnStatusChanged.Invoke("Ralsarel verileri yüklendi", EventArgs.Empty);
            }
            catch (Exception ex)
            {
                Logger.Error("Uygulama tanımları yüklenirken hata oluştu. Sistem doğru şekilde çalışmayabilir.", ex);
            }
        }

        public static void BuildStaticData()
        {
            BuildData();
        }

        /// <summary>
        /// Forwards to OnUrunlerUpdate subscribers with the original sender and null arguments.
        /// Nothing happens when there are no subscribers.
        /// </summary>
        private static void EHandlerUrunUpdate(object sender, EventArgs eventArgs)
        {
            if (OnUrunlerUpdate != null)
            {
                OnUrunlerUpdate.Invoke(sender, null);
            }
        }

        /// <summary>
        /// Hands the list of updated account records to OnCariDataUpdate subscribers as the event
        /// sender, with null arguments. Without subscribers the call does nothing.
        /// </summary>
        public static void CariBilgiUpdated(List<ralsarel_tbl_cari_data_update> GuncellemeBilgi)
        {
            if (OnCariDataUpdate != null)
            {
                OnCariDataUpdate.Invoke(GuncellemeBilgi, null);
            }
        }
    }
}
