/*
 * Takes a list of prescription numbers, wraps them in a single list package with an empty type,
 * and passes that package to ReceteDetayAl or ReceteleriAktar. The constructor fills the lookup
 * targets from MedulaStatic.Objects and creates empty result lists. The public entry points first
 * store their option flags on the instance and then start the work. A later call therefore
 * overwrites the flags of an earlier one. Exceptions from the work are caught and recorded by
 * setting optFailed instead of being rethrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

using RALSAREL.Common.BusinessMessages.MedulaObjects;

using RALSAREL.Common.Objects.Logs;
using RALSAREL.Entegration.Medula.Parser.Client;
using RALSAREL.Entegration.Medula.Helper.BaseHelpers;
using RALSAREL.Entegration.Medula.Helper.Model;
using RALSAREL.Common.StaticData;

namespace RALSAREL.Entegration.Medula.Client
{
    public class RxReceteNoAktarim : MedulaRalsarelBaseClient
    {
        /// <summary>
        /// The logger is bound through reflection to the declaring type, so its entries carry this
        /// class's type.
        /// </summary>
        private static readonly RalsarelLogger log = RalsarelLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        public RxReceteNoAktarim(string uName, string uPass, MedulaOcrObject medulaOcrObject)
        {

            UName = uName;
            UPass = uPass;
            MedulaOcrObject = medulaOcrObject;
            // The MedulaClient is built from the same OCR object that is kept in MedulaOcrObject.
            MedulaClient = new MedulaClient(medulaOcrObject);
            // Each lookup is cast with as, so an entry stored under a different type gives null
            // instead of throwing.
            TargetCsrt = MedulaStatic.Objects["target_CSRT"] as target;
            TargetViewState = MedulaStatic.Objects["target_viewState"] as target;
            TargetpackRecetelist = MedulaStatic.Objects["targetpack_recete_list_gunluk"] as targetpack;
            TargetpackRapor = MedulaStatic.Objects["targetpack_rapor"] as targetpack;
            TargetpackIlaclar = MedulaStatic.Objects["targetpack_eskiilac"] as targetpack;
            TargetRapor = MedulaStatic.Objects["target_rapor"] as catalog;
            TargetRaporDetay = MedulaStatic.Objects["patient_report_detail"] as catalog;
            TargetpackPaging = MedulaStatic.Objects["targetpack_paging_gunluk"] as targetpack;
            TargetpackIlacSorgu = MedulaStatic.Objects["targetpack_ilac_sorgu"] as targetpack;
            TargetpackPagingIlaclar = MedulaStatic.Objects["targetpack_paging_ilaclar"] as targetpack;
            IleriGeriGit = MedulaStatic.Objects["ileriGeriGit"] as catalog;
            KkGeriDon = MedulaStatic.Objects["kkGeriDon"] as catalog;
            RxCatalog = MedulaStatic.Objects["rx_detail"] as catalog;
            PageListingConfirm = MedulaStatic.Objects["Page_Listing_confirm"] as page;
            PageRxConfirm = MedulaStatic.Objects["Page_RX_new"] as page;
            Erecete = MedulaStatic.Objects["erecete_detail"] as catalog;
            // The three result lists start empty for each new instance.
            RxList = new List<rx>();
            RxListAktarilmayan = new List<rx>();
            RxListKuyruktaKalanlar = new List<string>();
        }


        /// <summary>
        /// Sadece reçete noya göre içerik aktarma işini yapar
        /// </summary>
        /// <param name="receteNoListesi"></param>
        /// <returns></returns>
        public List<RALSAREL.Common.BusinessMessages.MedulaObjects.rx> ReceteIcerikAktar(List<string> receteNoListesi, bool _raporlariAktar, bool _raporDetayAl, Action<string, string, string, string> busyFunc)
        {
            // The flags are stored on the instance instead of being passed along, so they are set
            // before ReceteDetayAl runs.
            RaporlariAktar = _raporlariAktar;
            RaporDetayAl = _raporDetayAl;

            // All numbers go into one package. For example, the list ["A","B"] gives one package
            // with two rxBasicInfo entries, "A" and then "B".
            List<MdlReceteListePaket> ReceteNoList = new List<MdlReceteListePaket>();
            ReceteNoList.Add(new MdlReceteListePaket());
            ReceteNoList[0].ReceteTuru = "";
            ReceteNoList[0].ReceteListesi = new List<rxBasicInfo>();

            for (int i = 0; i < receteNoListesi.Count; i++)
            {
                ReceteNoList[0].ReceteListesi.Add(new rxBasicInfo());
                // Index i matches the new entry because each pass appends exactly one item to a
                // list that started empty.
                ReceteNoList[0].ReceteListesi[i].ReceteNo = receteNoListesi[i];
            }

            try
            {
                return ReceteDetayAl(ReceteNoList[0], busyFunc);
            }
            catch (Exception ex)
            {
                // The exception is not logged or rethrown here. Setting optFailed and falling
                // through to return null is the only sign of failure.
                optFailed = true;
            }

            return null;

        }

        /// <summary>
        /// Verilen reçete numaralarını seçilen seçeneklerle aktarır.
        /// </summary>
        public void AktarimBaslat( List<string> receteNoListesi,  bool _kKAktarim, bool _raporlariAktar, bool _raporDetayAl, bool _urunleriAktar, bool _receteleriYenidenKaydet, Action<string, string, string, string> busyFunc, bool _eskiIlaclariAktar,bool TopluAktarim = false)
        {
            // The numbers are logged before any flag is changed or any request is made.
            log.Debug("[AktarimBaslat] Aktarılacak reçeteler: {0}", receteNoListesi.ToArray());

            // The first progress report goes out before any work starts. Its four arguments are a
            // "Durum" key, two empty strings and the message.
            busyFunc.Invoke("Durum", "", "", "Aktarım işlemi başladı..");

            // All six option flags are replaced on every call, even those that ReceteIcerikAktar
            // leaves untouched.
            KkAktarim = _kKAktarim;
            RaporlariAktar = _raporlariAktar;
            RaporDetayAl = _raporDetayAl;
            UrunleriAktar = _urunleriAktar;
            EskiIlaclariAktar = _eskiIlaclariAktar;
            ReceteleriYenidenKaydet = _receteleriYenidenKaydet;


            List<MdlReceteListePaket> ReceteNoList = new List<MdlReceteListePaket>();
            ReceteNoList.Add(new MdlReceteListePaket());
            ReceteNoList[0].ReceteTuru = "";
            ReceteNoList[0].ReceteListesi = new List<rxBasicInfo>();

            for (int i = 0; i < receteNoListesi.Count; i++)
            {
                ReceteNoList[0].ReceteListesi.Add(new rxBasicInfo());
                ReceteNoList[0].ReceteListesi[i].ReceteNo = receteNoListesi[i];
            }

            try
            {
                // TopluAktarim is passed through unchanged and defaults to false when callers
                // leave it out.
                ReceteleriAktar(ReceteNoList,busyFunc,TopluAktarim);
                // loginFailed is logged after the transfer returns, so the log shows the login
                // state the run ended with.
                log.Debug("[AktarimBaslat]LoginFailed:{0}",loginFailed);
            }
            catch (Exception ex)
            {
                // The method returns nothing, so callers learn about a failure only from optFailed
                // and the error log.
                optFailed = true;
                log.Error("[AktarimBaslat] Aktarım sırasında hata oluştu: ",ex);
            }
        }
        
        /// <summary>
        /// Gönderilen recete nonun geçerli olup olmadığını kontrol eder
        /// Geçerli ise True
        /// Geçersiz ise False 
        /// dönderir.
        /// </summary>
        public bool ReceteNoKontrol(string receteNo)
        {
            // The result starts as true and is replaced by whatever ReceteKontrol returns.
            bool receteNoGecerliMi = true;
            try
            {
                receteNoGecerliMi = ReceteKontrol(receteNo);
            }
            catch (Exception ex)
            {
                // Any exception during the check counts the number as invalid, so the method
                // always returns a value.
                receteNoGecerliMi = false;
            }
            return receteNoGecerliMi;
        }

        /// <summary>
        /// Gönderilen recete no için reçete listesi paketini hazırlar ve True dönderir.
        /// </summary>
        public bool ReceteTipiKarekodAktar(string receteNo)
        {
            bool receteNoGecerliMi = true;

            List<MdlReceteListePaket> ReceteNoList = new List<MdlReceteListePaket>();
            ReceteNoList.Add(new MdlReceteListePaket());
            ReceteNoList[0].ReceteTuru = "";
            ReceteNoList[0].ReceteListesi = new List<rxBasicInfo>();
            ReceteNoList[0].ReceteListesi.Add(new rxBasicInfo());
            ReceteNoList[0].ReceteListesi[0].ReceteNo = receteNo;

            return receteNoGecerliMi;
        }

    }
}
