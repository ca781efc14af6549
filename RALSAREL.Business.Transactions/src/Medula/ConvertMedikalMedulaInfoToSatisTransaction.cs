/*
 * Turns a medical-supply prescription read from Medula into a sales-invoice request for the
 * pharmacy's own tables. ExecuteTransaction drives the work. It pads and looks up the product
 * barcodes and builds one sales line per barcoded product. It reads the prescription's name/value
 * list into patient, receiver, doctor, hospital, institution, prescription and account-movement
 * objects kept in instance fields, then finds or inserts each party through other transactions
 * that share one command executer. Afterwards HastaGuncelle refreshes the stored patient,
 * AlanPaylastir computes cost, discount, VAT and patient/institution shares per line and for the
 * invoice, and BilgileriAyarla copies header values back onto the Medula object, so the call order
 * matters. A private word-by-word fuzzy matcher maps the institution name onto a known
 * institution.
 */
using RALSAREL.Business.Transactions.Commercial.Bill.ProductPrice;
using RALSAREL.Business.Transactions.Commercial.Current.Doctor;
using RALSAREL.Business.Transactions.Commercial.Current.Hospital;
using RALSAREL.Business.Transactions.Commercial.Current.Institution;
using RALSAREL.Business.Transactions.Commercial.Current.Patient;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.BusinessMessages.Current;
using RALSAREL.Common.BusinessMessages.MedulaObjects;
using RALSAREL.Common.BusinessMessages.Ticari.Fatura;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Helpers.Mustahzar;
using RALSAREL.Common.Objects.BusinessMessages.MedulaObjects;
using RALSAREL.Common.Objects.Commercial.Bill;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Helpers;
using RALSAREL.Common.Objects.Logs;
using RALSAREL.Common.StaticData;
using RALSAREL.Common.StaticData.Ayarlar;
using RALSAREL.Common.StaticData.CariSelect;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using RALSAREL.Business.Transactions.Ticari.Satis;

namespace RALSAREL.Business.Transactions.Medula
{
    //Medikal Medula bilgilerini Fatura ve e-recete Tablosuna işleyen sınıf
    public class ConvertMedikalMedulaInfoToSatisTransaction : BaseBusinessTransaction
    {
        /// <summary>
        ///  Log işlemlerini yönetmek için nesne tanımlanması
        /// </summary>
        private static readonly RalsarelLogger log = RalsarelLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Holds the prescription owner's ID number as read from the ReceteSahibiTC entry;
        /// ExecuteTransaction searches and logs the patient by it, and HastaGuncelle receives it to
        /// decide whether a ten-character value is stored as an institution registry number.
        /// </summary>
        private string _tckn = "";
        //stokta olmayan kalemlerin istasyonda bulunmayan kaleme atanması için Liste
        private List<ralsarel_tbl_mustahzar_temel> _notMatchedList;
        /// <summary>
        /// Medikal Medula Kalemlerini Barındıran Liste
        /// </summary>
        private List<SatisFaturaKalemler> _kalemList;
        /// <summary>
        /// rapor kales compare işlemlerinde dolduruluyor
        /// </summary>
        private static List<ralsarel_tbl_ek_barkod> _barkodBilgiler = new List<ralsarel_tbl_ek_barkod>();
        /// <summary>
        /// Reçete Sahibi
        /// </summary>
        private ralsarel_tbl_cari_hasta _receteSahibi;
        /// <summary>
        /// Teslim Alan
        /// </summary>
        private ralsarel_tbl_cari_hasta _teslimAlan;
        /// <summary>
        /// Doktor
        /// </summary>
        private ralsarel_tbl_cari_doktor _doktor;
        /// <summary>
        /// Kurum
        /// </summary>
        private ralsarel_tbl_cari_kurum _kurum;
        /// <summary>
        /// Hastane
        /// </summary>
        private ralsarel_tbl_cari_hastane _hastane;
        /// <summary>
        /// Cari Hareket
        /// </summary>
        private ralsarel_tbl_cari_hareket_v2 _cariHareket;
        /// <summary>
        /// Reçete
        /// </summary>
        private ralsarel_tbl_satis_recete _recete;
        /// <summary>
        /// Tıbbi Malzeme Listesi
        /// </summary>
        private List<TibbiMalzemeUrun> urunListesi;
        //veri tabanı bağlantıları için
        private static ICommandExecuter _iExecuter;
        //medulanın reçetedeki barkodları kendi kurala göre doldurmasından dolayı iadelerde barkodları eşleştire bilmek için 14 haneye tamamlıyoruz
        private static string BarkoduOnDordeTamamla(string value)
        {
            // Left-pads with zeros up to 14 characters: "8699" becomes ten zeros followed by
            // "8699". A value already 14 or more characters long gets no padding because the loop
            // does not run, and a null input yields an empty string because concatenating null
            // adds nothing.
            string barkod = "";
            if (value != null)
            {
                for (int i = 0; i < 14 - value.Length; i++)
                {
                    barkod += "0";
                }
            }
            return barkod + value;
        }
        /// <summary>
        /// Medikal Medula Transaction
        /// </summary>
        /// <param name="RequestMessage"></param>
        /// <returns></returns>
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            // Only a null request is rejected here; a request of another type passes, and the
            // as-casts below then leave medulaInfo and urunListesi null.
            if (RequestMessage == null)
                throw new ArgumentNullException("RequestMessage");

            var medulaInfo = (RequestMessage as MedikalMedulaRequest)?.Mrx;
            // The product list is kept in a field because KalemListesiDoldur and AlanPaylastir
            // both read it and must see the same list in the same order.
            urunListesi = (RequestMessage as MedikalMedulaRequest)?.UrunListesi;

            // The executer is stored in a static field and handed as OpenCommandExecuter to most
            // sub-transactions below, so their reads and writes go through the same executer;
            // being static, it is shared by all instances and holds whichever one was built last.
            _iExecuter = Data.DependencyController.Build.GetCommandExecuter(true);
            var Response = new MedulaFaturaResponse();

            // _recete must exist before ReceteAlanlariDoldur runs, because that method writes
            // prescription fields into it rather than creating it.
            _recete = new ralsarel_tbl_satis_recete();
            try
            {
                #region kale compare

                // Collects the padded barcodes for the extra-barcode lookup; it stays empty when
                // there is no Medula data, and the lookup still runs with an empty array.
                var urunIdList = new List<string>();

                if (medulaInfo != null)
                {
                    var medulaRecete = medulaInfo.PackList.Where(ex => ex.PackName.Contains("ilaclar")).Select(ex => ex.ResList).ToList();

                    // Products without a barcode are left out here, the same rule
                    // KalemListesiDoldur applies when it decides which products become lines.
                    var barkodlar = urunListesi.Where(x => !string.IsNullOrEmpty(x.UrunBarkod)).Select(x=>x.UrunBarkod).ToList();
                    var duzgunBarkodlar = new List<string>();

                    foreach (var barkod in barkodlar)
                    {
                        duzgunBarkodlar.Add(BarkoduOnDordeTamamla(barkod));
                    }
                    if (duzgunBarkodlar != null)
                        urunIdList.AddRange(duzgunBarkodlar);
                }

                var ParameterBag = new ParameterBag();
                // Empty strings are dropped before the array becomes the _barkod parameter of the
                // stored function.
                urunIdList = urunIdList.Where(ex => !string.IsNullOrEmpty(ex)).ToList();
                ParameterBag.AddNewParameter("_barkod", urunIdList.ToArray());
                // fun_ek_barkod_select_bylist receives the whole barcode array in one call instead
                // of one query per product.
                var builder = _iExecuter.ExecuteSpReader("fun_ek_barkod_select_bylist", ParameterBag);


                // When the reader returns nothing, the static _barkodBilgiler keeps whatever an
                // earlier call left in it, because it is only replaced here.
                if (builder.HasValue)
                {
                    _barkodBilgiler = MappingHelper.MapMultipleObject<ralsarel_tbl_ek_barkod>(builder.FirstTable);
                }
                #endregion

                //eğer istasyonda veri tabanında bulunmayan ama medulada bulunan bir bilgi var ise istasyon ile medulanın aynı kalemi konuşabilmesi için gerekli olan liste
                _notMatchedList = new List<ralsarel_tbl_mustahzar_temel>();
                // Both lists are recreated on every call; KalemListesiDoldur appends to them and
                // the response later exposes them as the sales lines and the unmatched products.
                _kalemList = new List<SatisFaturaKalemler>();

                // The request is only built and handed back in the response; nothing in this
                // method saves the invoice itself.
                var satisFatura = new SatisFaturaInsertRequest();
                satisFatura.IsSubRequest = true;
                satisFatura.HastaCariHareketKaydet = true;
                // Lines are built before ReceteAlanlariDoldur so that an IlacAlimTarihi entry in
                // the name/value list can overwrite each line's start date with the prescription's
                // purchase date. Only the first pack is passed, and it supplies the dates and VAT
                // rate for every line.
                KalemListesiDoldur(medulaInfo.PackList.FirstOrDefault(), medulaInfo, _recete, _kalemList);

                satisFatura.SatisKalemler = _kalemList;


                #region Fatura Oluştur

                // The invoice header starts flagged as prescription-based; medula_recete_turu is
                // copied from BasicInfo.Cinsiyet only when BasicInfo is present.
                ralsarel_tbl_satis_fatura satisFaturaInfo = new ralsarel_tbl_satis_fatura();
                satisFaturaInfo.receteli = true;
                if (medulaInfo.BasicInfo != null)
                    satisFaturaInfo.medula_recete_turu = medulaInfo.BasicInfo.Cinsiyet;


                // Fills _receteSahibi, _teslimAlan, _doktor, _kurum, _hastane, _cariHareket and
                // _recete from NvList; every step below reads these objects, so this call must
                // come before the phone handling and the lookups.
                ReceteAlanlariDoldur(medulaInfo);
                _recete.sonlandirilmis = false;
                #endregion

                #region Fatura Üzerindeki Bilgileri Ayarla
                // The institution share comes from the OdenecekTutar entry of the first pack's
                // result list, not from NvList; AlanPaylastir later uses it to scale the invoice
                // VAT.
                satisFaturaInfo.kurum_payi = ConvertHelper.StringToDecimal(
                    medulaInfo.PackList[0].ResList.FirstOrDefault(x => x.Name == "OdenecekTutar")?.Value);
                #endregion
                #region Hasta Bilgisi Güncelle ve Hasta Telefonları


                // A missing phone becomes an empty string so the StartsWith checks below can run.
                if (string.IsNullOrEmpty(medulaInfo.HastaTelefon))
                    medulaInfo.HastaTelefon = "";
                // A number beginning with "5" is stored in a mobile (gsm) field, anything else,
                // including the empty string, in a landline (tel) field.
                if (medulaInfo.HastaTelefon.StartsWith("5"))
                    _receteSahibi.gsm1 = medulaInfo.HastaTelefon;
                else
                    _receteSahibi.tel1 = medulaInfo.HastaTelefon;

                // The second phone fills the second slot only when a first phone exists; otherwise
                // it takes over the first slot, following the same mobile-or-landline rule.
                if (!string.IsNullOrEmpty(medulaInfo.HastaTelefon2))
                {
                    if (!string.IsNullOrEmpty(medulaInfo.HastaTelefon))
                    {
                        if (medulaInfo.HastaTelefon2.StartsWith("5"))
                            _receteSahibi.gsm2 = medulaInfo.HastaTelefon2;
                        else
                            _receteSahibi.tel2 = medulaInfo.HastaTelefon2;
                    }
                    else
                    {
                        if (medulaInfo.HastaTelefon2.StartsWith("5"))
                            _receteSahibi.gsm1 = medulaInfo.HastaTelefon2;
                        else
                            _receteSahibi.tel1 = medulaInfo.HastaTelefon2;
                    }
                }

                #region Yabancı Hasta
                // When the owner's ID read from the list is exactly ten characters long it is
                // replaced by YurtdisiHastaTCKN; _tckn keeps the value from the list, and that
                // value is what the search below uses.
                if (!string.IsNullOrEmpty(_receteSahibi.tckn) && _receteSahibi.tckn.Length == 10)
                    _receteSahibi.tckn = medulaInfo.YurtdisiHastaTCKN;
                #endregion
                
                //TC'li Hasta var mı diye kontrol et
                var hastaBilgi = new PatientCurrentSelectByTCKNTransaction().ExecuteTransaction(new PatientBtTCKNRequest
                {
                    Header = medulaInfo.Header,
                    tckn = _tckn,
                    OpenCommandExecuter = _iExecuter
                }) as PatientBtTCKNResponse;

                // Ends up as the found patient's id, the newly inserted patient's id, or 0 when
                // the insert returns no record.
                int hastaId;
                // A lookup counts as a hit only when it succeeded and returned a non-zero id.
                if (hastaBilgi != null && hastaBilgi.IsTransactionSuccess && hastaBilgi.hasta_bilgi.id != 0)
                {
                    hastaId = hastaBilgi.hasta_bilgi.id;

                    int cinsiyeti = 0;
                    DateTime? dogumTarihi = null;

                    // Gender is matched case-insensitively: ERKEK gives 2 and any other non-empty
                    // text gives 1, while an empty value leaves 0. ReceteAlanlariDoldur differs:
                    // it maps only the exact texts Kadın and Erkek and otherwise stores 0.
                    if (!string.IsNullOrEmpty(medulaInfo.HastaCinsiyet))
                    {
                        if (medulaInfo.HastaCinsiyet.ToUpper() == "ERKEK")
                        {
                            cinsiyeti = 2;
                        }
                        else
                        {
                            cinsiyeti = 1;
                        }
                    }

                    if (!string.IsNullOrEmpty(medulaInfo.HastaDogumTarihi))
                    {
                        dogumTarihi = ConvertHelper.StringToDate(medulaInfo.HastaDogumTarihi);
                    }

                    // The stored birth date and gender are updated only when at least one is
                    // known; the date may still go in as null when only the gender is set.
                    if (dogumTarihi != null || cinsiyeti != 0)
                    {
                        var parameterBag = new ParameterBag();
                        parameterBag.AddNewParameter("_hasta_id", hastaId);

                        parameterBag.AddNewParameter("_dogum_tarihi", dogumTarihi);
                        parameterBag.AddNewParameter("_cinsiyeti", cinsiyeti);
                        try
                        {

                            // A failure is logged and swallowed so that updating an existing
                            // patient cannot stop the invoice from being built.
                            _iExecuter.ExecuteSpNonReader("fun_cari_hasta_cinsiyet_dogumgunu_update", parameterBag);
                        }
                        catch(Exception ex)
                        {
                            SystemHelpers.SaveExceptionLog(ex, "DogumTarihiCinsiyet");
                        }
                    }
                }
                else
                {
                    log.Debug(_tckn + " tc'li hasta kaydı bulunamadı. Yeni kayıt oluşturuluyor.");
                    var hastaEkleRequest = new ObjectInsertRequest()
                    {
                        Header = medulaInfo.Header
                    };

                    // New patients take their dose-tracking, report-tracking, credit and
                    // consignment flags from the pharmacy settings; both tracking flags come from
                    // one setting and both credit flags from another.
                    _receteSahibi.ilac_dozaj_takip_iptal = EczaneAyarlari.Ayarlar.hasta_otomatik_dozaj_takip_yapma;
                    _receteSahibi.rapor_takip_iptal = EczaneAyarlari.Ayarlar.hasta_otomatik_dozaj_takip_yapma;
                    _receteSahibi.veresiye_verme = EczaneAyarlari.Ayarlar.hasta_emanet_veresiye_verme;
                    _receteSahibi.emanet_verme = EczaneAyarlari.Ayarlar.hasta_emanet_veresiye_verme;

                    // If the list gave no owner ID, the value kept in _tckn is used.
                    _receteSahibi.tckn = string.IsNullOrEmpty(_receteSahibi.tckn) ? _tckn : _receteSahibi.tckn;

                    hastaEkleRequest.InsertItem = _receteSahibi;
                    hastaEkleRequest.OpenCommandExecuter = _iExecuter;

                    var hastaEkleResponse = new PatientCurrentInsertTransaction() {AllowTransactionLog = true}.ExecuteTransaction(hastaEkleRequest) as ObjectInsertResponse;

                    // Falls back to 0 when the insert response holds no patient record.
                    hastaId = (hastaEkleResponse.InsertedItem as ralsarel_tbl_cari_hasta)?.id ?? 0;
                }

                // The same patient id goes to the prescription, the invoice's account and patient
                // ids, and the account movement; the invoice account can still be replaced by the
                // receiver's id below.
                _recete.hasta_id = hastaId;
                satisFaturaInfo.cari_id = hastaId;
                satisFaturaInfo.hasta_id = hastaId;
                _cariHareket.cari_id = hastaId;
                #endregion
                #region Teslim Alan

                //TC'li TeslimAlan var mı diye kontrol et
                var teslimBilgi = new PatientCurrentSelectByTCKNTransaction().ExecuteTransaction(
                    new PatientBtTCKNRequest
                    {
                        Header = medulaInfo.Header,
                        tckn = _teslimAlan.tckn.Equals("Kendisi") ? _receteSahibi.tckn : _teslimAlan.tckn,
                        OpenCommandExecuter = _iExecuter
                    }) as PatientBtTCKNResponse;
                // When the receiver is found, the invoice is billed to them while _recete.hasta_id
                // stays with the owner; the search used the owner's number when TeslimAlanTC was
                // Kendisi.
                if (teslimBilgi.IsTransactionSuccess && teslimBilgi.hasta_bilgi.id != 0)
                {
                    satisFaturaInfo.cari_id = teslimBilgi.hasta_bilgi.id;
                }
                else
                {
                    log.Debug(_tckn + " tc'li hasta kaydı bulunamadı. Yeni kayıt oluşturuluyor.");
                    // A receiver is inserted only when both name and surname are known; otherwise
                    // cari_id keeps the owner's id. An insert that returns no record sets cari_id
                    // to 0.
                    if (!string.IsNullOrEmpty(_teslimAlan.adi) && !string.IsNullOrEmpty(_teslimAlan.soyadi))
                    {
                        var hastaEkleRequest = new ObjectInsertRequest()
                        {
                            Header = medulaInfo.Header
                        };
                        _teslimAlan.ilac_dozaj_takip_iptal = EczaneAyarlari.Ayarlar.hasta_otomatik_dozaj_takip_yapma;
                        _teslimAlan.rapor_takip_iptal = EczaneAyarlari.Ayarlar.hasta_otomatik_dozaj_takip_yapma;
                        _teslimAlan.veresiye_verme = EczaneAyarlari.Ayarlar.hasta_emanet_veresiye_verme;
                        _teslimAlan.emanet_verme = EczaneAyarlari.Ayarlar.hasta_emanet_veresiye_verme;
                        
                        hastaEkleRequest.InsertItem = _teslimAlan;
                        var hastaEkleResponse = new PatientCurrentInsertTransaction() { AllowTransactionLog = true }.ExecuteTransaction(hastaEkleRequest) as ObjectInsertResponse;
                        int teslimHastaId = (hastaEkleResponse.InsertedItem as ralsarel_tbl_cari_hasta)?.id ?? 0;

                        satisFaturaInfo.cari_id = teslimHastaId;
                    }
                }
                #endregion
                #region Doktor

                // Doctors are searched by diploma registration number, with name and surname also
                // sent in the request.
                var doktorBilgi = new DoctorCurrentSelectByTescilNoTransaction().ExecuteTransaction(new DoctorByDipTescilNoRequest
                {
                    Header = medulaInfo.Header,
                    dipTescilNo = _doktor.doktor_diploma_tescil_no,
                    DoktorAdi = _doktor.adi,
                    DoktorSoyAdi = _doktor.soyadi,
                    OpenCommandExecuter = _iExecuter
                }) as DoctorByDipTescilNoResponse;

                // For a known doctor the database id is copied into _doktor so the update targets
                // that row with the values read from Medula; any exception from the update is
                // discarded.
                if (doktorBilgi.IsTransactionSuccess && doktorBilgi.doktor_bilgi.id != 0)
                {
                    _recete.doktor_id = doktorBilgi.doktor_bilgi.id;
                    _doktor.id = doktorBilgi.doktor_bilgi.id;

                    var doktorGuncelleRequest = new ObjectUpdateRequest()
                    {
                        Header = medulaInfo.Header
                    };
                    doktorGuncelleRequest.UpdateItem = _doktor;
                    doktorGuncelleRequest.OpenCommandExecuter = _iExecuter;
                    var doktorGuncelleResponse = new DoctorCurrentUpdateTransaction();
                    try
                    {
                        doktorGuncelleResponse.ExecuteTransaction(doktorGuncelleRequest);
                    }
                    catch (Exception)
                    {
                    }
                }
                else
                {
                    // An unknown doctor is inserted, and the new id, or 0 when no record comes
                    // back, is written to the prescription.
                    var doktorInsertRequest = new ObjectInsertRequest()
                    {
                        Header = medulaInfo.Header
                    };
                    doktorInsertRequest.InsertItem = _doktor;
                    doktorInsertRequest.OpenCommandExecuter = _iExecuter;
                    var doktorEkleResponse = new DoctorCurrentInsertTransaction().ExecuteTransaction(doktorInsertRequest) as ObjectInsertResponse;
                    int doktorId = doktorEkleResponse.InsertedItem == null ? 0 : (doktorEkleResponse.InsertedItem as ralsarel_tbl_cari_doktor).id;
                    _recete.doktor_id = doktorId;
                    
                }

                #endregion
                #region Hastane
                //hastaneNo
                var hastaneBilgi = new HospitalCurrentSelectByTesisNoTransaction().ExecuteTransaction(new HospitalByTesisNoRequest
                {
                    Header = medulaInfo.Header,
                    tesisNo = _hastane.hastaneno,
                    OpenCommandExecuter = _iExecuter
                }) as HospitalByTesisNoResponse;

                // Hospitals are matched by the facility number from TesisKodu; a miss inserts
                // _hastane with whatever fields were read and uses the new id, or 0.
                if (hastaneBilgi.IsTransactionSuccess && hastaneBilgi.hastane_bilgi.id != 0)
                {
                    _recete.hastane_id = hastaneBilgi.hastane_bilgi.id;
                }
                else
                {
                    var hastaneInsertRequest = new ObjectInsertRequest()
                    {
                        Header = medulaInfo.Header
                    };
                    hastaneInsertRequest.InsertItem = _hastane;
                    hastaneInsertRequest.OpenCommandExecuter = _iExecuter;
                    var hastaneInsertResponse = new HospitalCurrentInsertTransaction().ExecuteTransaction(hastaneInsertRequest) as ObjectInsertResponse;
                    int hastaneId = hastaneInsertResponse.InsertedItem == null ? 0 : (hastaneInsertResponse.InsertedItem as ralsarel_tbl_cari_hastane).id;
                    _recete.hastane_id = hastaneId;
                }

                #endregion
                #region Kurum

                // The institution id was already resolved in ReceteAlanlariDoldur, by fuzzy name
                // match or by inserting a new institution, so no lookup happens here; without a
                // KapsamKurum entry _kurum is the fresh object created there.
                _recete.kurum_id = _kurum.id;

                #endregion
                #region Diğer Bilgiler

                _recete.uyari_kontrol = medulaInfo.UyariKoduVar;
                // The purchase date drives the processing date, the account movement date and the
                // invoice sale date, and the movement's debit is the prescription total.
                _recete.islem_tarihi = _recete.ilac_alim_tarihi;

                satisFatura.isKarekodSecildiMi = false;

                _cariHareket.tarih = _recete.ilac_alim_tarihi;
                _cariHareket.borc = _recete.toplam_tutar;
                satisFaturaInfo.satis_tarih = _recete.ilac_alim_tarihi;

                // The header gets the fixed operation type 4, the Medula flag, and the
                // prescription type already decoded into _recete.
                satisFaturaInfo.islem_tipi = 4;
                satisFaturaInfo.medulali = true;
                satisFaturaInfo.recete_turu = _recete.recete_turu;
                #endregion
                #region Key Relations
                satisFatura.SatisFaturaBilgi = satisFaturaInfo;
                satisFatura.SatisRecete = _recete;
                #endregion

                // The account movement is attached only for browser operations; otherwise an empty
                // list is passed.
                satisFatura.CariHareket = medulaInfo.IsBrowserOperation ? new List<ralsarel_tbl_cari_hareket_v2>() {_cariHareket} : new List<ralsarel_tbl_cari_hareket_v2>();

                Response.SatisRequest = satisFatura;
                Response.NotMatchedProducts = _notMatchedList;

                // HastaGuncelle and AlanPaylastir both read Response.SatisRequest, so they can run
                // only after the request, prescription and invoice header have been linked to it.
                HastaGuncelle(Response, _tckn, _receteSahibi);
                AlanPaylastir(ref Response);


                // BilgileriAyarla copies owner names, prescription number and dates from NvList
                // back onto medulaInfo; the receteNo set here is what the id lookup after the try
                // block uses.
                BilgileriAyarla(Response, medulaInfo);

                Response.SatisRequest.IsBrowserOperation = medulaInfo.IsBrowserOperation;

                Response.IsTransactionSuccess = true;


            }
            catch (Exception ex)
            {
                // Any exception above, including one from a sub-transaction or from the share
                // calculation, lands here: it is logged and the response is marked failed, while
                // whatever was already attached to the response stays there.
                log.Error("[ConvertMedikalMedulaInfoToSatisTransaction] - ", ex);
                Response.IsTransactionSuccess = false;
            }
            // The invoice id is filled from the stored invoice for this prescription number even
            // after a failure, as long as the header was attached; GetRalsarelId returns 0 when no
            // invoice is found.
            if (medulaInfo != null && Response.SatisRequest?.SatisFaturaBilgi != null)
                Response.SatisRequest.SatisFaturaBilgi.id = GetRalsarelId(medulaInfo.receteNo, medulaInfo.Header);

            return Response;
        }

        private void BilgileriAyarla(MedulaFaturaResponse medulaObj, rx medulaInfo)
        {
            try
            {
                // Each value is the first entry with that name, or null when absent;
                // ReceteSonIslemZamani is null without BasicInfo. Errors are only logged, so the
                // caller carries on.
                medulaInfo.HastaAd = medulaInfo.NvList.FirstOrDefault(x => x.Name == "ReceteSahibiAdi")?.Value;
                medulaInfo.HastaSoyad = medulaInfo.NvList.FirstOrDefault(x => x.Name == "ReceteSahibiSoyAdi")?.Value;
                medulaInfo.receteNo = medulaInfo.NvList.FirstOrDefault(x => x.Name == "ReceteNo")?.Value;
                medulaInfo.ReceteTarihi = medulaInfo.NvList.FirstOrDefault(x => x.Name == "ReceteTarihi")?.Value;
                medulaInfo.ReceteSonIslemZamani = medulaInfo.BasicInfo?.SonIslemTarihi;
            }
            catch (Exception ex)
            {
                log.Error("[MedikalMedula-BilgileriAyarla] Medikal Medula bilgileri ayarlanırken hata ile karşılaşıldı.", ex);
            }

        }

        /// <summary>
        /// Builds one sales line per product that has a barcode; products without a barcode are
        /// skipped. AlanPaylastir pairs SatisKalemler by index with the products that have a
        /// barcode, in the same order.
        /// </summary>
        private void KalemListesiDoldur(resPack rPack, rx medulaInfo, ralsarel_tbl_satis_recete recete, List<SatisFaturaKalemler> kalemList)
        {
            // Walks the whole product list, but a line is added only inside the barcode check
            // below; a product with a null barcode still gets an empty UrunBarkod on an object
            // that is then discarded.
            foreach (var kalemBilgi in urunListesi)
            {
                var satisFaturaKalemler = new SatisFaturaKalemler();
                var kalemBilgiInfo = new ralsarel_tbl_satis_fatura_kalem();
                var kalemStok = new ralsarel_tbl_mustahzar_temel();
                #region Kalem Bilgileri

                satisFaturaKalemler.UrunBarkod = kalemBilgi.UrunBarkod==null? "" : kalemBilgi.UrunBarkod;
                satisFaturaKalemler.MedulaAdi = kalemBilgi.UrunAdi;

                // Dates and the VAT rate come from the first pack's result list and are the same
                // for every line; when that list is null, today's date and a 20 percent rate are
                // used. Missing date entries reach ConvertHelper.StringToDate as null.
                kalemBilgiInfo.ilac_baslangic_tarihi = rPack.ResList != null
                    ? ConvertHelper.StringToDate(
                        rPack.ResList.FirstOrDefault(x => x.Name == "IlacAlimTarihi")?.Value)
                    : DateTime.Now;
                kalemBilgiInfo.urun_id = kalemBilgi.UrunId;
                kalemBilgiInfo.verilebilecegi_tarih = rPack.ResList != null
                    ? ConvertHelper.StringToDate(
                        rPack.ResList.FirstOrDefault(x => x.Name == "verilebilecegi")?.Value)
                    : DateTime.Now;
                kalemBilgiInfo.gecerli_kdv_orani = rPack.ResList != null
                    ? decimal.Parse(rPack.ResList.FirstOrDefault(x => x.Name == "KdvOrani")?.Value)
                    : 20;
                // Dispensed and prescribed quantities are both the product quantity; every line is
                // marked report-based and priced at BirimFiyat.
                kalemBilgiInfo.verilen_adet = kalemBilgi.UrunAdet;
                kalemBilgiInfo.yazilan_adet = kalemBilgi.UrunAdet;
                kalemBilgiInfo.raporlu = true;
                kalemBilgiInfo.secilmis_satis_fiyati = kalemBilgi.BirimFiyat;

                kalemStok.urun_adi = kalemBilgi.UrunAdi;


                // The stock object's public and pharmacy prices are per unit: a selected price of
                // 100 for 4 units gives 25 each.
                if (!string.IsNullOrEmpty(kalemBilgi.UrunBarkod))
                {
                    kalemStok.kamu_fiyat = kalemBilgiInfo.secilmis_satis_fiyati / (decimal)kalemBilgiInfo.verilen_adet;

                    kalemStok.eczane_fiyat = kalemBilgiInfo.secilmis_satis_fiyati / (decimal)kalemBilgiInfo.verilen_adet;
                    //stokta Olmayan Ürünlerin Tabloda İşlenmesi
                    if (kalemStok.urun_id < 0)
                        _notMatchedList.Add(kalemStok);
                    // Only here does the line get its detail record and join the list, which keeps
                    // the list in the same order as the barcoded products.
                    satisFaturaKalemler.SatisKalemBilgi = kalemBilgiInfo;

                    kalemList.Add(satisFaturaKalemler);

                }
                #endregion
            }
        }

        private void ReceteAlanlariDoldur(rx medulaInfo)
        {
            // Every party object is recreated first, so nothing from an earlier call carries over
            // into this one.
            _receteSahibi = new ralsarel_tbl_cari_hasta();
            _teslimAlan = new ralsarel_tbl_cari_hasta();
            _doktor = new ralsarel_tbl_cari_doktor();
            _kurum = new ralsarel_tbl_cari_kurum();
            _hastane = new ralsarel_tbl_cari_hastane();
            _cariHareket = new ralsarel_tbl_cari_hareket_v2();
            // Each entry is dispatched by name and unknown names are ignored. An entry that
            // appears twice overwrites the earlier value, except for the surname fields, which
            // append.
            foreach (NameValue item in medulaInfo.NvList)
            {
                switch (item.Name)
                {
                    #region Cari Tablosu
                    //Reçete Sahibi-Hasta

                    case "ReceteSahibiTC":
                        // The number goes both to the owner object and to _tckn, which
                        // ExecuteTransaction uses for the patient search.
                        if (_receteSahibi != null) _receteSahibi.tckn = item.Value;
                        _tckn = item.Value;
                        break;

                    case "ReceteSahibiAdi":
                        if (_receteSahibi != null) _receteSahibi.adi = item.Value;
                        break;

                    case "ReceteSahibiSoyAdi":
                        // Surnames are appended to any earlier value, so several surname entries
                        // join without a space; the first entry appends to null, which gives just
                        // the value.
                        if (_receteSahibi != null) _receteSahibi.soyadi = (_receteSahibi.soyadi) + item.Value;
                        break;

                    case "ReceteSahibiDogumTarihi":
                        if (_receteSahibi != null) _receteSahibi.dogum_tarihi = ConvertHelper.StringToDate(item.Value);
                        break;

                    case "ReceteSahibiCinsiyet":
                        int cinsiyet = 0;
                        // Only the exact texts Kadın (1) and Erkek (2) are recognised; any other
                        // value stores 0.
                        if (item.Value == "Kadın")
                            cinsiyet = 1;
                        else if (item.Value == "Erkek")
                            cinsiyet = 2;

                        if (_receteSahibi != null) _receteSahibi.cinsiyeti = cinsiyet;

                        break;

                    case "HastaTuru":
                        // The patient type is the first known type whose name contains the given
                        // text, compared in lower case, so a short value can match a longer type
                        // name.
                        var hastaTuru = Tipler.HastaTipleri.Where(x => x.Value.ToLower().Contains(item.Value.ToLower())).FirstOrDefault();

                        int hastaTuruId = hastaTuru.Key;

                        _recete.hasta_turu = hastaTuruId;
                        break;

                    //Teslim Alan

                    case "TeslimAlanTC":
                        _teslimAlan.tckn = item.Value;
                        break;
                    case "TeslimAlanAdi":
                        _teslimAlan.adi = item.Value;
                        break;

                    case "TeslimAlanSoyAdi":
                        _teslimAlan.soyadi = (_teslimAlan.soyadi) + item.Value;
                        break;
                    #endregion
                    #region Hastane
                    //Hastane

                    case "TesisKodu":
                        _hastane.hastaneno = item.Value;
                        break;

                    #endregion
                    #region Kurum

                    //Kurum                   
                    case "KapsamKurum":
                        // The institution is resolved by fuzzy name matching against the cached
                        // institution list. When nothing scores above zero, MedulaKurumGetir
                        // returns an empty object with id 0, and the Medula name is inserted as a
                        // new institution; if that insert fails the id stays 0.
                        _kurum = MedulaKurumGetir(item.Value);

                        if (_kurum.id == 0)
                        {
                            _kurum.kurumadi = item.Value;
                            var kurumInsertTransaction = new InstitutionCurrentInsertTransaction();
                            var kurumInsertRequest = new ObjectInsertRequest();
                            kurumInsertRequest.InsertItem = _kurum;
                            var kurumInsertResponse = kurumInsertTransaction.ExecuteTransaction(kurumInsertRequest) as ObjectInsertResponse;
                            if (kurumInsertResponse.IsTransactionSuccess)
                            {
                                _kurum.id = (kurumInsertResponse.InsertedItem as ralsarel_tbl_cari_kurum).id;
                            }
                        }

                        break;

                    case "KapsamTip":
                        // Every coverage type is checked and each match overwrites the previous
                        // one, so the last matching type wins, unlike the FirstOrDefault lookups
                        // used for the other types.
                        foreach (var kurumIndirimTip in Tipler.KapsamTipleri)
                        {
                            if (kurumIndirimTip.Value.ToLower().Contains(item.Value.ToLower()))
                            {
                                _recete.kurum_indirim_id = kurumIndirimTip.Key;
                            }
                        }
                        break;

                    #endregion
                    #region Doktor

                    //Doktor

                    case "DipTescNo":
                        // Diploma registration and diploma numbers are copied to both the doctor
                        // and the prescription, so the prescription keeps them even if the doctor
                        // insert or update fails.
                        _doktor.doktor_diploma_tescil_no = item.Value;
                        _recete.doktor_diploma_tescil_no = item.Value;
                        break;

                    case "DoktorTip":
                        _doktor.doktor_tipi = item.Value;
                        break;

                    case "DrDipNo_DipTescNo":
                        _doktor.doktor_diploma_no = item.Value;
                        _recete.doktor_diploma_no = item.Value;
                        break;

                    case "DrAd":
                        _doktor.adi = item.Value;
                        break;

                    case "DrSoyad":
                        // Appends like the owner's surname, so several entries join without a
                        // space.
                        _doktor.soyadi = (_doktor.soyadi) + item.Value;
                        break;

                    case "Brans":
                        _doktor.brans = item.Value;
                        break;

                    case "Sertifika":
                        _doktor.sertifika = item.Value;
                        break;

                    #endregion
                    #region Reçete

                    //Recete
                    case "ReceteNo":
                        // Trailing spaces are trimmed so the number matches stored invoices in
                        // GetRalsarelId.
                        _recete.islem_no = item.Value.TrimEnd(' ');
                        break;

                    case "ProvizyonTipi":
                        _recete.provizyon_tipi = item.Value;
                        break;

                    case "ProtokolNo":
                        _recete.protokol_no = item.Value;
                        break;

                    case "ReceteTarihi":
                        _recete.recete_tarihi = ConvertHelper.StringToDate(item.Value);
                        break;

                    case "IlacAlimTarihi":
                        _recete.ilac_alim_tarihi = ConvertHelper.StringToDate(item.Value);
                        // A result equal to DateTime.MinValue leaves the lines alone; any other
                        // date replaces the start date on every line KalemListesiDoldur already
                        // built, which works only because the lines are built first.
                        if (_recete.ilac_alim_tarihi != DateTime.MinValue)
                        {
                            foreach (var kaleem in _kalemList)
                            {
                                kaleem.SatisKalemBilgi.ilac_baslangic_tarihi = _recete.ilac_alim_tarihi;
                            }
                        }
                        break;

                    case "e-ReceteNo":
                        _recete.erecete_no = item.Value;
                        break;

                    case "RecKatPayi(Elden)":
                        _recete.rec_kat_payi_elden = ConvertHelper.StringToDecimal(item.Value);
                        break;

                    case "RecKatPayi(Maastan)":
                        _recete.rec_kat_payi_maastan = ConvertHelper.StringToDecimal(item.Value);
                        break;

                    case "MuaKatPayi(Elden)":
                        _recete.mua_kat_payi_elden = ConvertHelper.StringToDecimal(item.Value);
                        break;

                    case "MuaKatPayi(Maastan)":
                        _recete.mua_kat_payi_maastan = ConvertHelper.StringToDecimal(item.Value);
                        break;

                    case "EczIndirimTutari":
                        _recete.ecz_indirim_tutari = ConvertHelper.StringToDecimal(item.Value);
                        break;

                    case "IlKatPayiTutari":
                        _recete.il_katki_payi = ConvertHelper.StringToDecimal(item.Value);
                        // The provincial contribution also sets hasta_katilim_payi, which
                        // AlanPaylastir uses for the patient percentage and for the invoice's
                        // hasta_payi.
                        _recete.hasta_katilim_payi = ConvertHelper.StringToDecimal(item.Value);
                        break;

                    case "FiyatFarki":
                        _recete.fiyat_farki = ConvertHelper.StringToDecimal(item.Value);
                        break;

                    // The 10KDV entry is stored in kdv8 and the 20KDV entry in kdv18, as the field
                    // names stand.
                    case "10KDV":
                        _recete.kdv8 = ConvertHelper.StringToDecimal(item.Value);
                        break;

                    case "ToplamTutar":
                        _recete.toplam_tutar = ConvertHelper.StringToDecimal(item.Value);
                        break;

                    case "20KDV":
                        _recete.kdv18 = ConvertHelper.StringToDecimal(item.Value);
                        break;

                    case "OdenecekTutar":
                        _recete.odenecek_tutar = ConvertHelper.StringToDecimal(item.Value);
                        break;

                    case "ReceteTuru":
                        // Prescription type and subtype use the same lower-case contains-match as
                        // the patient type and store the first match's Key.
                        if (_recete != null) _recete.recete_turu = Tipler.ReceteTipleri.FirstOrDefault(x => x.Value.ToLower().Contains(item.Value.ToLower())).Key;

                        break;

                    case "ReceteAltTuru":
                        if (_recete != null)
                            _recete.recete_alt_turu =
                                Tipler.ReceteAltTurleri.FirstOrDefault(x =>
                                    x.Value.ToLower().Contains(item.Value.ToLower())).Key;
                        break;

                    case "ReceteTutarlariYanUyari":

                        // Any value containing elden, in any case, sets the hand-paid contribution
                        // flag; every other value clears it.
                        if (item.Value.ToLower().Contains("elden"))
                            _recete.ilac_katilim_payi_elden = true;
                        else
                            _recete.ilac_katilim_payi_elden = false;

                        break;
                    #endregion
                }
            }
        }

        private void AlanPaylastir(ref MedulaFaturaResponse kalem)
        {

            // Finds an already saved invoice for this prescription number; its lines, if any,
            // supply cost values so that a recalculation keeps the stored cost. An id of 0 means
            // no invoice was found.
            int prescriptionRowId = GetRalsarelId(kalem.SatisRequest.SatisRecete.islem_no,null);

            if (kalem.SatisRequest == null)
            {
                return;
            }

            // indirimdeki hasta kapasitesi
            var hastaIskontoYoumlu = (kalem.SatisRequest.SatisRecete.toplam_tutar - kalem.SatisRequest.SatisRecete.ecz_indirim_tutari) / kalem.SatisRequest.SatisRecete.toplam_tutar;
            // The share of the total left after the pharmacy discount, rounded to five places: a
            // total of 200 with a discount of 10 gives 0.95. It later scales each line's gross
            // amount except the price difference, and the invoice net.
            hastaIskontoYoumlu = RoundHelper.RoundToDecimal(hastaIskontoYoumlu, 5);

            // Sums price times quantity over lines that are neither report-based nor magistral, or
            // whose report code is in MedulaHastaPayliRaporlar; since && binds tighter than ||,
            // the report-code test alone is enough. KalemListesiDoldur marks each line
            // report-based, so those lines enter the sum only through the report-code test.
            var kalemlerRaporluMajistralOlmayan = kalem.SatisRequest.SatisKalemler.Where(ex => !ex.SatisKalemBilgi.raporlu && !ex.SatisKalemBilgi.majistral_icerik || MedulaStatic.MedulaHastaPayliRaporlar.Contains(ex.SatisKalemBilgi.rapor_kodu)).Sum(ex => ex.SatisKalemBilgi.secilmis_satis_fiyati * ex.SatisKalemBilgi.verilen_adet);

            decimal kalemHastaPayiYuzde;

            var hastaPayYuzde = kalem.SatisRequest.SatisRecete.hasta_katilim_payi;

            // The percentage is the patient contribution divided by that sum minus the pharmacy
            // discount, rounded to two places before multiplying by 100: a contribution of 15 over
            // 110 − 10 = 100 gives 0.15, then 15. When the sum is 0 the percentage is 0.
            if (kalemlerRaporluMajistralOlmayan != 0)
            {
                var  rnakDec =(kalemlerRaporluMajistralOlmayan - kalem.SatisRequest.SatisRecete.ecz_indirim_tutari);

                kalemHastaPayiYuzde = RoundHelper.RoundToDecimal(hastaPayYuzde/rnakDec, 2);
                kalemHastaPayiYuzde *= 100;
            }
            else
            {
                kalemHastaPayiYuzde = 0;
            }
            //Indirimdeki hasta katılım payı, hasta katkı payı değilmiş, karıştırmayınız


            SatisFaturaKalemGetByFaturaIdRequest sfkgreq = new SatisFaturaKalemGetByFaturaIdRequest()
            {
                SatisFaturaId = prescriptionRowId
            };

            // A null line list from this call is handled by the null-conditional and count check
            // further down.
            var sfkgres = new SatisFaturaKalemSelectByFaturaIdTransaction().ExecuteTransaction(sfkgreq) as SatisFaturaKalemGetByFaturaIdResponse;

            decimal farkKdvDifference = 0;
            // The local list shadows the field and keeps only barcoded products; the rest of the
            // method reads this filtered list by the loop index.
            var urunListesi = this.urunListesi.Where(x => !string.IsNullOrEmpty(x.UrunBarkod)).ToList();

            for (var i = 0; i < kalem.SatisRequest.SatisKalemler.Count; i++)
            {
                // Magistral lines are left untouched and add nothing to the VAT difference.
                if (kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.majistral_icerik == false)
                {
                    var kalemUrunId = kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.urun_id;
                    // Static product data by id. When it is null, no cost, kk discount, PSF price
                    // or dated VAT rate is set for the line, and the amounts below use the VAT
                    // rate the line already has from KalemListesiDoldur.
                    ralsarel_view_mustahzar_static_data depocuFiyat = UrunlerSelector.UrunById(kalemUrunId);
                    var satisFaturaKalemInfo = sfkgres.SatisFaturaKalemler?.Where(x => x.urun_id == kalemUrunId).ToList();
                    if (depocuFiyat != null)
                    {
                        // The price record valid on the sale date supplies the VAT rate applied to
                        // this line.
                        var tarihegorefiyat = TariheGoreFiyatDetayGetir(depocuFiyat.urun_id, kalem.SatisRequest.SatisFaturaBilgi.satis_tarih);
                        // Cost is chosen in this order: the cost on an already saved line for the
                        // same product, the discounted wholesaler cost when positive, the
                        // wholesaler price reduced by the kk discount, and otherwise the plain
                        // wholesaler price. A wholesaler price of 50 with a 10 percent kk discount
                        // gives 45.00.
                        if (satisFaturaKalemInfo?.Count > 0)
                        {
                            kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.donemsel_birim_maliyet = satisFaturaKalemInfo[0].SatisKalemBilgi.donemsel_birim_maliyet;
                        }
                        //indirimli depocu fiyat varsa
                        else if (depocuFiyat.karliliga_tabi_birim_maliyet > 0)
                        {
                            kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.donemsel_birim_maliyet = depocuFiyat.karliliga_tabi_birim_maliyet;
                        }
                        else if (depocuFiyat.kk_iskontosu > 0)
                        {
                            kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.donemsel_birim_maliyet = RoundHelper.RoundToDecimal(depocuFiyat.depocu_fiyat * ((100 - depocuFiyat.kk_iskontosu) / 100), 2);
                        }
                        else
                        {
                            kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.donemsel_birim_maliyet = depocuFiyat.depocu_fiyat;
                        }

                        // The kk discount amount on the next line is wholesaler price × rate / 100
                        // × quantity, rounded to two places: 50 × 0.10 × 2 gives 10.00.
                        kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.kki_oran = depocuFiyat.kk_iskontosu;
                        //kkiTutar burda set ediliyor
                        kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.kki_tutar = RoundHelper.RoundToDecimal((depocuFiyat.depocu_fiyat * (depocuFiyat.kk_iskontosu / 100)) * kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.verilen_adet, 2);

                        kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.urun_gecerli_psf_fiyat = depocuFiyat.eczane_fiyat;

                        kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.gecerli_kdv_orani = tarihegorefiyat.kdv;
                    }
                    //medulada gelen ve stokta bulunmayan barkodlar için
                    kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.toplam_fark = urunListesi[i].FiyatFarki * urunListesi[i].UrunAdet;
                    // The unit difference is the paired product's FiyatFarki, and the total
                    // difference set just above is that times UrunAdet: 5 over 3 units gives 15.
                    kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.birim_fark = urunListesi[i].FiyatFarki;


                    //kale satırlarının karlılık ekranındaki detayları için yapılan hesaplar
                    //toplam_brüt_tutar =Hastanın nereye ne kadar ödeme yaptığı,tutar alanlarının toplamını alıyor.

                    kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.toplam_iskontosuz_tutar = kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.secilmis_satis_fiyati * kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.verilen_adet;

                    // First pass: every gross variant starts equal to the undiscounted total of
                    // price × quantity, and the net variants are derived from it.
                    kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.genel_iskonto_sonrasi_toplam_brut_tutar = kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.toplam_iskontosuz_tutar;
                    kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.satir_iskontolu_brut_tutar = kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.genel_iskonto_sonrasi_toplam_brut_tutar;
                    kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.kampanya_iskontolu_brut_tutar = kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.genel_iskonto_sonrasi_toplam_brut_tutar;
                    kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.kofre_iskontolu_brut_tutar = kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.genel_iskonto_sonrasi_toplam_brut_tutar;

                    // Net amounts divide gross by (100 + VAT) / 100 and round to two places: 120
                    // gross at 20 percent VAT gives 100.00.
                    kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.kalem_tum_iskontolar_sonrasi_brut_tutar = kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.genel_iskonto_sonrasi_toplam_brut_tutar;

                    //toplam tutarada igili miktarda ekleniyor, net
                    //toplam net tutar
                    kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.genel_iskonto_sonrasi_toplam_net_tutar = RoundHelper.RoundToDecimal(kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.genel_iskonto_sonrasi_toplam_brut_tutar / ((100 + kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.gecerli_kdv_orani) / 100), 2);
                    kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.satir_iskontolu_net_tutar = kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.genel_iskonto_sonrasi_toplam_net_tutar;
                    kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.kampanya_iskontolu_net_tutar = kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.genel_iskonto_sonrasi_toplam_net_tutar;
                    kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.kofre_iskontolu_net_tutar = kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.genel_iskonto_sonrasi_toplam_net_tutar;
                    kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.kalem_tum_iskontolar_sonrasi_net_tutar = kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.genel_iskonto_sonrasi_toplam_net_tutar;

                    //toplam brüt tutar düzenleme
                    kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.genel_iskonto_sonrasi_toplam_brut_tutar = (kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.genel_iskonto_sonrasi_toplam_brut_tutar - kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.toplam_fark) * hastaIskontoYoumlu + kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.toplam_fark;
                    // The gross just recomputed applies the discount ratio only to the part
                    // without the price difference: 120 gross with a difference of 20 and a ratio
                    // of 0.95 gives 100 × 0.95 + 20 = 115. Every gross and net variant is then
                    // refreshed from it.
                    kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.satir_iskontolu_brut_tutar = kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.genel_iskonto_sonrasi_toplam_brut_tutar;
                    kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.kampanya_iskontolu_brut_tutar = kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.genel_iskonto_sonrasi_toplam_brut_tutar;
                    kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.kofre_iskontolu_brut_tutar = kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.genel_iskonto_sonrasi_toplam_brut_tutar;
                    kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.kalem_tum_iskontolar_sonrasi_brut_tutar = kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.genel_iskonto_sonrasi_toplam_brut_tutar;

                    // Net values are recomputed from the adjusted gross with the same VAT formula
                    // as the first pass.
                    kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.genel_iskonto_sonrasi_toplam_net_tutar = RoundHelper.RoundToDecimal(kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.genel_iskonto_sonrasi_toplam_brut_tutar / ((100 + kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.gecerli_kdv_orani) / 100), 2);
                    kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.satir_iskontolu_net_tutar = kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.genel_iskonto_sonrasi_toplam_net_tutar;
                    kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.kampanya_iskontolu_net_tutar = kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.genel_iskonto_sonrasi_toplam_net_tutar;
                    kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.kofre_iskontolu_net_tutar = kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.genel_iskonto_sonrasi_toplam_net_tutar;
                    kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.kalem_tum_iskontolar_sonrasi_net_tutar = kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.genel_iskonto_sonrasi_toplam_net_tutar;

                    if (kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.raporlu)
                        kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.receteli_satis_odeme_secimi = 4;
                    else
                        kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.receteli_satis_odeme_secimi = 2;

                    // The public-price field copies the PSF price, which is set only when static
                    // product data was found.
                    kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.urun_gecerli_kamu_fiyat = kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.urun_gecerli_psf_fiyat;

                    // For report-based lines the shares come from the paired product: the base
                    // without the difference is ToplamFiyat − FiyatFarki × UrunAdet, the patient
                    // pays KatilimPayi and the institution pays the rest. ToplamFiyat 120, a
                    // difference of 10 over 2 units and KatilimPayi 20 give a base of 100, so the
                    // patient share is 20 percent and the institution's is 80 at 80 percent.
                    if (kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.raporlu)
                    {
                        var farksizToplam = urunListesi[i].ToplamFiyat - urunListesi[i].FiyatFarki * urunListesi[i].UrunAdet;
                        kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.hasta_payi_tutar = urunListesi[i].KatilimPayi;
                        kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.hasta_payi_oran = RoundHelper.RoundToDecimal(100 * kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.hasta_payi_tutar / farksizToplam, 2);
                        kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.kurum_payi_tutar = urunListesi[i].ToplamFiyat - urunListesi[i].FiyatFarki * urunListesi[i].UrunAdet - urunListesi[i].KatilimPayi;
                        kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.kurum_payi_oran = 100 - kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.hasta_payi_oran;
                    }
                    else
                    {
                        // Other lines use the prescription-wide percentage computed above, and the
                        // institution amount is the total without the difference, not reduced by
                        // the patient share.
                        kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.hasta_payi_tutar = urunListesi[i].KatilimPayi;
                        kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.hasta_payi_oran = kalemHastaPayiYuzde;
                        kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.kurum_payi_oran = 100 - kalemHastaPayiYuzde;
                        kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.kurum_payi_tutar = urunListesi[i].ToplamFiyat - urunListesi[i].FiyatFarki * urunListesi[i].UrunAdet;
                    }

                    //brut birim tutar
                    kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.brut_birim_tutar = RoundHelper.RoundToDecimal(kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.genel_iskonto_sonrasi_toplam_brut_tutar / kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.verilen_adet, 2);

                    //net birim tutar
                    kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.net_birim_tutar = RoundHelper.RoundToDecimal(kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.genel_iskonto_sonrasi_toplam_net_tutar / (decimal)kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.verilen_adet, 2);
                    //fatura alanlarının toplamı için fark kdv
                    if (depocuFiyat != null)
                    {
                        // The VAT contained in the price difference is accumulated over lines that
                        // have static product data, using the multiplier KdvType derives from the
                        // line's VAT rate; the invoice VAT below adds this sum.
                        KdvType kdv = new KdvType(kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.gecerli_kdv_orani);
                        farkKdvDifference += (kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.toplam_fark - kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.toplam_fark / kdv.KdvCarpan());
                    }
                }
            }
            // Invoice totals come from the prescription rather than from summing the lines; the
            // patient share is hasta_katilim_payi rounded to two places.
            kalem.SatisRequest.SatisFaturaBilgi.hasta_payi = RoundHelper.RoundToDecimal(kalem.SatisRequest.SatisRecete.hasta_katilim_payi, 2);
            // Prescription VAT is scaled by (institution + patient share) / institution share: VAT
            // 10 with shares 80 and 20 gives 12.5, before the difference VAT is added.
            kalem.SatisRequest.SatisFaturaBilgi.kdv_tutar = kalem.SatisRequest.SatisRecete.GetKdvToplamTutar() * ((kalem.SatisRequest.SatisFaturaBilgi.kurum_payi + kalem.SatisRequest.SatisFaturaBilgi.hasta_payi) / kalem.SatisRequest.SatisFaturaBilgi.kurum_payi) + farkKdvDifference;
            kalem.SatisRequest.SatisFaturaBilgi.toplam_brut_fiyat = kalem.SatisRequest.SatisRecete.toplam_tutar;
            kalem.SatisRequest.SatisFaturaBilgi.iskontosuz_tutar = kalem.SatisRequest.SatisRecete.toplam_tutar;
            // Net is taken from the gross before the next line subtracts the pharmacy discount, so
            // this order matters: a total of 200, a ratio of 0.95 and VAT of 12.5 give a net of
            // 177.5, and the gross then becomes 190 with a discount of 10.
            kalem.SatisRequest.SatisFaturaBilgi.toplam_net_fiyat = kalem.SatisRequest.SatisFaturaBilgi.toplam_brut_fiyat * hastaIskontoYoumlu - kalem.SatisRequest.SatisFaturaBilgi.kdv_tutar;
            kalem.SatisRequest.SatisFaturaBilgi.toplam_brut_fiyat -= kalem.SatisRequest.SatisRecete.ecz_indirim_tutari;
            kalem.SatisRequest.SatisFaturaBilgi.toplam_fark = kalem.SatisRequest.SatisRecete.fiyat_farki;
            kalem.SatisRequest.medikalMedulaMi = true;
        }

        private void HastaGuncelle(MedulaFaturaResponse mResponse, string tckn, ralsarel_tbl_cari_hasta receteSahibi)
        {
            // Reloads the patient stored under the prescription's hasta_id and returns quietly
            // when the response or the record is missing.
            var receteHastaGetirRequest = new PatientCurrentSelectByIdTransaction();
            var faturaHasta = new ObjectSelectByIdRequest();
            faturaHasta.OpenCommandExecuter = _iExecuter;
            faturaHasta.id = mResponse.SatisRequest.SatisRecete.hasta_id;

            var res_ObjectSelectById = receteHastaGetirRequest.ExecuteTransaction(faturaHasta) as ObjectSelectByIdResponse;

            if (res_ObjectSelectById == null)
            {
                return;
            }
            var receteHasta = res_ObjectSelectById.SelectedByIdItem as ralsarel_tbl_cari_hasta;

            if (receteHasta == null)
            {
                return;
            }
            // Name and surname are always overwritten, even with empty values; the ID number and
            // the second phones are written only when present.
            receteHasta.adi = receteSahibi.adi;
            receteHasta.soyadi = receteSahibi.soyadi;
            if (!string.IsNullOrEmpty(receteSahibi.tckn))
                receteHasta.tckn = receteSahibi.tckn;
            if (!string.IsNullOrEmpty(receteSahibi.gsm2))
                receteHasta.gsm2 = receteSahibi.gsm2;

            if (!string.IsNullOrEmpty(receteSahibi.tel2))
                receteHasta.tel2 = receteSahibi.tel2;


            // A new mobile number that differs from a stored one goes to gsm2, overwriting any
            // gsm2 set just above; otherwise it fills gsm1. Landlines follow the same idea and
            // leave the record alone when tel1 is unchanged.
            if (!string.IsNullOrEmpty(receteSahibi.gsm1))
            {
                if (!string.IsNullOrEmpty(receteHasta.gsm1) && (receteHasta.gsm1 != receteSahibi.gsm1))
                    receteHasta.gsm2 = receteSahibi.gsm1;
                else
                    receteHasta.gsm1 = receteSahibi.gsm1;
            }
            if (!string.IsNullOrEmpty(receteSahibi.tel1))
            {
                if (receteHasta.tel1 != receteSahibi.tel1)
                {
                    if (!string.IsNullOrEmpty(receteHasta.tel1))
                        receteHasta.tel2 = receteSahibi.tel1;
                    else
                        receteHasta.tel1 = receteSahibi.tel1;
                }
            }

            // If the prescription's institution already sits in one of the three institution
            // slots, only that slot's discount group is refreshed.
            var kurumVarMi = false;
            if (receteHasta.kurum1 == mResponse.SatisRequest.SatisRecete.kurum_id)
            {
                receteHasta.kurum1_iskonto_grup = mResponse.SatisRequest.SatisRecete.kurum_indirim_id;
                kurumVarMi = true;
            }
            else if (receteHasta.kurum2 == mResponse.SatisRequest.SatisRecete.kurum_id)
            {
                receteHasta.kurum2_iskonto_grup = mResponse.SatisRequest.SatisRecete.kurum_indirim_id;
                kurumVarMi = true;
            }
            else if (receteHasta.kurum3 == mResponse.SatisRequest.SatisRecete.kurum_id)
            {
                receteHasta.kurum3_iskonto_grup = mResponse.SatisRequest.SatisRecete.kurum_indirim_id;
                kurumVarMi = true;
            }

            // Otherwise the institution takes the first slot holding 0 or -1, and when all three
            // are occupied the third slot is overwritten. The registry number is stored only for a
            // ten-character ID, the same length that marks a foreign patient in
            // ExecuteTransaction.
            if (!kurumVarMi)
            {
                if (receteHasta.kurum1 == 0 || receteHasta.kurum1==-1)
                {
                    receteHasta.kurum1 = mResponse.SatisRequest.SatisRecete.kurum_id;
                    receteHasta.kurum1_iskonto_grup = mResponse.SatisRequest.SatisRecete.kurum_indirim_id;
                    if (!string.IsNullOrEmpty(tckn))
                    {
                        if (tckn.Length == 10)
                            receteHasta.kurum_1_sicil_no = tckn;
                    }
                }
                else if (receteHasta.kurum2 == 0 || receteHasta.kurum2 == -1)
                {
                    receteHasta.kurum2 = mResponse.SatisRequest.SatisRecete.kurum_id;
                    receteHasta.kurum2_iskonto_grup = mResponse.SatisRequest.SatisRecete.kurum_indirim_id;

                    if (!string.IsNullOrEmpty(tckn))
                    {
                        if (tckn.Length == 10)
                            receteHasta.kurum_2_sicil_no = tckn;
                    }
                }
                else
                {
                    receteHasta.kurum3 = mResponse.SatisRequest.SatisRecete.kurum_id;
                    receteHasta.kurum3_iskonto_grup = mResponse.SatisRequest.SatisRecete.kurum_indirim_id;

                    if (!string.IsNullOrEmpty(tckn))
                    {
                        if (tckn.Length == 10)
                            receteHasta.kurum_3_sicil_no = tckn;
                    }
                }
            }


            var query = new ObjectUpdateRequest();
            query.UpdateItem = receteHasta;
            query.OpenCommandExecuter = _iExecuter;
            // The updated record is saved through the shared executer, and the result is not
            // checked.
            new PatientCurrentUpdateTransaction().ExecuteTransaction(query);
        }

        private int Compute(string s, string t)
        {
            // Levenshtein edit distance with a full (n+1)×(m+1) table, where each cell takes the
            // cheapest of deleting, inserting or substituting one character. KURUM against KURUMU
            // gives 1, and an empty string gives the other string's length.
            int n = s.Length;
            int m = t.Length;
            int[,] d = new int[n + 1, m + 1];

            if (n == 0)
            {
                return m;
            }

            if (m == 0)
            {
                return n;
            }

            // The first column and row hold distances from the empty prefix; the assignments
            // happen in the loop headers, so the bodies are empty.
            for (int i = 0; i <= n; d[i, 0] = i++)
            {
            }

            for (int j = 0; j <= m; d[0, j] = j++)
            {
            }

            for (int i = 1; i <= n; i++)
            {
                for (int j = 1; j <= m; j++)
                {
                    var cost = t[j - 1] == s[i - 1] ? 0 : 1;
                    d[i, j] = Math.Min(Math.Min(d[i - 1, j] + 1, d[i, j - 1] + 1), d[i - 1, j - 1] + cost);
                }
            }

            return d[n, m];
        }

        private void GetSimilarityRatio(string fullString1, string fullString2, out double wordsRatio, out double realWordsRatio)
        {
            // Compares two strings word by word. Each word of the longer list is paired with its
            // closest word of the shorter list by edit distance, clashes are resolved so a
            // shorter-list word serves at most one word, and only exact pairs count. SOSYAL
            // GUVENLIK KURUMU against SOSYAL GUVENLIK gives two exact matches, so wordsRatio is
            // 100 and realWordsRatio about 66.7.
            double totalDistance = 0;
            var wordSplit1 = fullString1.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            var wordSplit2 = fullString2.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            //Bu eklenti gesne satırdaki kelime sayısı fazla olanı çalışacağını göstermek için kullanılıyor.
            if (wordSplit1.Length < wordSplit2.Length)
            {
                // After the swap wordSplit1 is the longer list (the first one on a tie), so
                // wordsRatio is measured against the shorter list.
                var t = wordSplit2;
                wordSplit2 = wordSplit1;
                wordSplit1 = t;
            }
            // With no words on the shorter side, both ratios are 0.
            if (wordSplit2.Length == 0)
            {
                wordsRatio = 0;
                realWordsRatio = 0;
                return;
            }
            // 1000 marks an excluded or unmatched pairing; enYakinlar holds, for each longer-list
            // word, the index of its currently chosen shorter-list word.
            int[,] matris = new int[wordSplit1.Length, wordSplit2.Length];
            int[] enYakinlar = new int[wordSplit1.Length];
            for (int i = 0; i < wordSplit1.Length; i++)
            {
                for (int j = 0; j < wordSplit2.Length; j++)
                {
                    matris[i, j] = 1000;
                }
                enYakinlar[i] = -1;
            }
            int equals = 0;
            for (int i = 0; i < wordSplit1.Length; i++)
            {
                string kelime1 = wordSplit1[i];
                for (int j = 0; j < wordSplit2.Length; j++)
                {
                    string kelime2 = wordSplit2[j];
                    // Ties keep the earliest shorter-list word, because only a strictly smaller
                    // distance replaces the choice.
                    int mesafe = Compute(kelime1, kelime2);
                    matris[i, j] = mesafe;
                    if (enYakinlar[i] == -1 || matris[i, enYakinlar[i]] > mesafe)
                    {
                        enYakinlar[i] = j;
                    }
                }
            }

            for (int i = 0; i < wordSplit1.Length; i++)
            {

                // When two matched words share a target, the closer one keeps it (the earlier one
                // on a tie), and the other has that pairing set to 1000 and re-picks its lowest
                // remaining distance. The scan then restarts from the first word, since i = -1
                // becomes 0 after the loop increment.
                if (matris[i, enYakinlar[i]] != 1000)
                {


                    for (int j = i + 1; j < wordSplit1.Length; j++)
                    {

                        if (matris[j, enYakinlar[j]] != 1000 && enYakinlar[i] == enYakinlar[j])
                        {
                            if (matris[i, enYakinlar[i]] <= matris[j, enYakinlar[j]])
                            {

                                matris[j, enYakinlar[j]] = 1000;
                                int min = -1;
                                int minval = 1000;
                                for (int k = 0; k < wordSplit2.Length; k++)
                                {
                                    if (min == -1 || minval > matris[j, k])
                                    {
                                        min = k;
                                        minval = matris[j, k];
                                    }
                                }
                                enYakinlar[j] = min;
                            }
                            else
                            {
                                matris[i, enYakinlar[i]] = 1000;
                                int min = -1;
                                int minval = 1000;
                                for (int k = 0; k < wordSplit2.Length; k++)
                                {
                                    if (min == -1 || minval > matris[i, k])
                                    {
                                        min = k;
                                        minval = matris[i, k];
                                    }
                                }
                                enYakinlar[i] = min;
                            }
                            i = -1;
                            break;
                        }
                    }
                }
            }
            for (int i = 0; i < wordSplit1.Length; i++)
            {

                // A word whose pairing is 1000 counts as unmatched; a distance of 0 counts as an
                // exact match.
                if (matris[i, enYakinlar[i]] == 1000)
                {
                    totalDistance += wordSplit1[i].Length;
                }
                else
                {
                    totalDistance += matris[i, enYakinlar[i]];
                    if (matris[i, enYakinlar[i]] == 0)
                    {
                        equals++;
                    }
                }
            }
            var maxLength = fullString1.Replace(" ", "").Length > fullString2.Replace(" ", "").Length ? fullString1.Replace(" ", "").Length : fullString2.Replace(" ", "").Length;
            if (totalDistance > maxLength)
                totalDistance = maxLength;

            // Both ratios count exact matches only, as percentages: wordsRatio divides by the
            // shorter word count and realWordsRatio by the longer one.
            wordsRatio = ((double)equals / (double)wordSplit2.Length) * 100.0;
            realWordsRatio = ((double)equals / (double)wordSplit1.Length) * 100.0;
        }

        private ralsarel_tbl_cari_kurum MedulaKurumGetir(string p)
        {
            // Scores each cached institution name against the Medula text after upper-casing both
            // and keeps the first institution with the highest wordsRatio; the strict > means a
            // zero score never selects anything and a later equal score never replaces an earlier
            // one.
            List<ralsarel_tbl_cari_kurum> kurumlar = Kurumlar.KurumListesi;

            ralsarel_tbl_cari_kurum bulunan = new ralsarel_tbl_cari_kurum();
            double maxSimilarity = 0;
            var kurumAdiString = p.ToUpperCaseString();
            foreach (ralsarel_tbl_cari_kurum kurum in kurumlar)
            {
                var kurumAdiKurum = kurum.kurumadi.ToUpperCaseString();
                GetSimilarityRatio(kurumAdiString, kurumAdiKurum, out double basarim, out double basarim2);

                if (basarim > maxSimilarity)
                {
                    maxSimilarity = basarim;
                    bulunan = kurum;
                }
            }

            return bulunan;
        }

        /// <summary>
        /// Fatura Keylerini eşlemek için kullanılır.
        /// </summary>
        /// <param name="receteNo"></param>
        /// <param name="header"></param>
        /// <returns></returns>
        public static int GetRalsarelId(string receteNo, BusinessRequestHeader header)
        {
            // Finds the stored invoice for a prescription number and returns its id, or 0 when the
            // response is missing or unsuccessful; AlanPaylastir calls it with a null header.
            var faturaControlTransaction = new FaturaControlTransaction();
            var faturaControlRequest = new FaturaControlRequest()
            {
                Header = header,
                ReceteNo = receteNo
            };
            FaturaControlResponse fatura = faturaControlTransaction.ExecuteTransaction(faturaControlRequest) as FaturaControlResponse;

            return fatura != null && fatura.IsTransactionSuccess ? fatura.RalsarelId : 0;
        }

        private ralsarel_tbl_urun_fiyat TariheGoreFiyatDetayGetir(int urunId, DateTime fiyatTarihi)
        {
            // Asks for the product's price record valid on the given date; AlanPaylastir reads the
            // line's VAT rate from it.
            var req = new ProductPriceRequest();
            req.UrunId = urunId;
            req.FiyatTarih = fiyatTarihi;

            var fiyatRes = (new ProductPriceSelectTransaction().ExecuteTransaction(req) as ObjectSelectByIdResponse);

            return fiyatRes.SelectedByIdItem as ralsarel_tbl_urun_fiyat;
        }
    }
}
