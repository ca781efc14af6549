/*
 * Converts one Medula prescription message (rx) into a sales invoice insert request, and looks up,
 * inserts or updates the patient, receiver, doctor, hospital and institution records along the
 * way. ExecuteTransaction drives every step. It preloads extra barcodes for the thread, builds ICD
 * rows and drug lines from the packs, attaches QR codes, adds magistral lines, and then fills the
 * party and prescription fields from the name-value list. After that it resolves each party,
 * collects reports, earlier medicines and examinations, and splits the amounts into patient and
 * institution shares. The instance fields carry data from one step to the next, so the helpers
 * rely on the order in which ExecuteTransaction calls them.
 */
using RALSAREL.Business.Transactions.Commercial.Current.Doctor;
using RALSAREL.Business.Transactions.Commercial.Current.Hospital;
using RALSAREL.Business.Transactions.Commercial.Current.Institution;
using RALSAREL.Business.Transactions.Commercial.Current.Patient;
using RALSAREL.Business.Transactions.Commercial.Current.Patient.PatientDiagnosticGroup;
using RALSAREL.Business.Transactions.Commercial.Current.PatientCurrentGroup;
using RALSAREL.Business.Transactions.Commercial.Current.PatientDiagnosticGroupPair;
using RALSAREL.Business.Transactions.Ticari.Fatura;
using RALSAREL.Business.Transactions.Ticari.Satis;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Commercial;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.BusinessMessages.Current;
using RALSAREL.Common.BusinessMessages.MedulaObjects;
using RALSAREL.Common.BusinessMessages.Ticari.Fatura;
using RALSAREL.Common.BusinessMessages.Ticari.QrCode;
using RALSAREL.Common.Exceptions;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Helpers.Medula;
using RALSAREL.Common.Helpers.ParameterHelper;
using RALSAREL.Common.Objects;
using RALSAREL.Common.Objects.Commercial.Bill;
using RALSAREL.Common.Objects.CommonObjects;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.DataBaseTypes.CustomTypes;
using RALSAREL.Common.Objects.Helpers;
using RALSAREL.Common.Objects.Logs;
using RALSAREL.Common.StaticData;
using RALSAREL.Common.StaticData.Ayarlar;
using RALSAREL.Common.StaticData.CariSelect;
using RALSAREL.Common.StaticData.CariSelect.Objects;
using static RALSAREL.Common.StaticData.MedulaStatic;
using RALSAREL.Data.DBExecuter;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.DBHelpers;
using DBHelpers = RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using RALSAREL.Data.DependencyController;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;

namespace RALSAREL.Business.Transactions.Medula
{
    /// <summary>
    /// Instances keep some state between calls. _urunCounter is never reset, so placeholder ids
    /// keep decreasing across conversions on the same instance. _tckn keeps an earlier owner's TCKN
    /// when a later name-value list has no ReceteSahibiTC entry. _notMatchedList, _kalemList and
    /// _recete are renewed on every ExecuteTransaction call.
    /// </summary>
    public class ConvertMedulaInfoToSatisTransaction : BaseBusinessTransaction
    {
        private static readonly RalsarelLogger log = RalsarelLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Collects placeholder product records for drug lines and magistral ingredients whose
        /// barcode found no product. It is reset at the start of each ExecuteTransaction and
        /// returned to the caller as NotMatchedProducts.
        /// </summary>
        private List<ralsarel_tbl_mustahzar_temel> _notMatchedList;
        /// <summary>
        /// Holds every sales line in build order: the drug lines from KalemListesiDoldur, then each
        /// magistral header followed by its ingredient lines. The request later exposes this same
        /// list object as SatisKalemler, so KarekodListAl, MajistralKarekodlariAl,
        /// ReceteAlanlariDoldur and AlanPaylastir all read or change these lines.
        /// </summary>
        private List<RALSAREL.Common.Objects.Commercial.Bill.SatisFaturaKalemler> _kalemList;
        /// <summary>
        /// These party records and _cariHareket are replaced by new objects in ReceteAlanlariDoldur
        /// and filled from the name-value list. ExecuteTransaction then looks each one up and
        /// inserts or updates it, so they are null until that method has run once on the instance.
        /// </summary>
        ralsarel_tbl_cari_hasta _receteSahibi;
        ralsarel_tbl_cari_hasta _teslimAlan;
        ralsarel_tbl_cari_doktor _doktor;
        ralsarel_tbl_cari_kurum _kurum;
        ralsarel_tbl_cari_hastane _hastane;
        ralsarel_tbl_cari_hareket_v2 _cariHareket;
        /// <summary>
        /// Created fresh before the try block of every call. KalemListesiDoldur can already mark it
        /// as reported, ReceteAlanlariDoldur then fills amounts, dates and types into the same
        /// object, and it ends up as satisRequest.SatisRecete.
        /// </summary>
        ralsarel_tbl_satis_recete _recete;
        /// <summary>
        /// Source of the negative placeholder product ids for unmatched drug lines and magistral
        /// ingredients. Each use decrements it first, so a fresh instance hands out -1, -2 and so
        /// on, and drug and ingredient placeholders never share an id within the instance.
        /// </summary>
        int _urunCounter;
        /// <summary>
        /// The owner TCKN exactly as Medula sent it in ReceteSahibiTC. It is used for the patient
        /// lookup and the prison check, while _receteSahibi.tckn may be replaced with the
        /// foreign-patient TCKN.
        /// </summary>
        string _tckn = "";
        /// <summary>
        /// Created at the start of each ExecuteTransaction and handed to the sub-transactions and
        /// stored-function calls that take an executer, so their database work runs through this
        /// one executer.
        /// </summary>
        private ICommandExecuter _iExecuter;
        /// <summary>
        /// [ThreadStatic] makes the list per thread, so the static GetUrunIdFromBarkod can read the
        /// list that ExecuteTransaction loaded on the same thread. It starts as null on every
        /// thread, and in that case GetUrunIdFromBarkod goes straight to the catalogue lookup.
        /// </summary>
        [ThreadStatic]
        private static List<ralsarel_tbl_ek_barkod> _barkodBilgiler;
        /// <summary>
        /// SGK active-ingredient codes whose lines get a patient share of 0 in AlanPaylastir. Their
        /// product ids are also left out of the base over which the prescription's patient share is
        /// spread.
        /// </summary>
        private readonly List<string> HastaPayiMuafSgkEtkinKodList = new List<string> { "SGKF64" };
        /// <summary>
        /// ATC prefixes matched with StartsWith. A product whose ATC code begins with one of them
        /// gets a patient share of 0 and is left out of the patient-share base, like the SGK code
        /// list above.
        /// </summary>
        private readonly List<string> HastaPayiMuafAtcList = new List<string> { "V08" };

        /// <summary>
        /// Resolves a barcode or a QR code to a product id. A value longer than 17 characters is
        /// read as a QR code and replaced by its GTIN. A return of -1 means not found, and -2 means
        /// the catalogue lookup threw.
        /// </summary>
        private static int GetUrunIdFromBarkod(string urunBarkod)
        {
            if (urunBarkod.Length > 17)
            {
                try
                {
                    // If the QR parser throws, the error is logged and the original long string
                    // stays the barcode, so both lookups below then search for the whole code
                    // text.
                    RALSAREL.Common.Objects.DataBaseTypes.ralsarel_tbl_qr_kod qrBilgi = QRObjectCreateHelper.CodeToQRObject(urunBarkod);
                    urunBarkod = qrBilgi.global_ticaret_numarasi;
                }
                catch (Exception ex)
                {
                    log.Error("[GetUrunIdFromBarkod] hata oluştu.", ex);
                }
            }

            // -1 stays the result when neither the extra-barcode list nor the catalogue gives a
            // product.
            int urunId = -1;

            // The extra-barcode list that ExecuteTransaction loaded on this thread, if any, is
            // checked first. It matches when the input contains a stored barcode, so a shorter
            // stored code can match a longer input.
            var barkodBilgi = _barkodBilgiler?.Where(ex => urunBarkod.Contains(ex.urun_barkod) || ex.urun_barkod == urunBarkod).FirstOrDefault();
            if (barkodBilgi != null)
            {
                urunId = barkodBilgi.urun_id;
            }

            if (urunId == -1)
            {
                // The catch block also increments i, so together with the loop step a failing
                // lookup is tried at most three times, at i = 0, 2 and 4.
                for (int i = 0; i < 5; i++)
                {
                    try
                    {
                        // Only the first product returned for the barcode is used, so when the
                        // catalogue lists several products for one barcode the first one wins. A
                        // null result or an empty list leaves urunId unchanged.
                        ralsarel_view_mustahzar_static_data[] barkodList = UrunlerSelector.UrunByBarkodThrowing(urunBarkod)?.UrunListe;

                        if (barkodList != null && barkodList.Length > 0)
                        {
                            urunId = barkodList[0].urun_id;
                        }
                    }
                    catch (Exception ex)
                    {
                        // -2 is kept even when a later attempt runs without throwing but finds
                        // nothing, because only a non-empty list overwrites urunId. For example, a
                        // throw at i = 0 sets -2, the retry at i = 2 returns an empty list, and
                        // the method returns -2. The logged attempt numbers are 1, 3 and 5, since
                        // i is incremented before the message is built.
                        i++;
                        urunId = -2; // mükerrer ürün var
                        log.Error($"[GetUrunIdFromBarkod] - UrunByBarkod metodu {i}. kez çağırılırken hata meydana geldi.", ex);
                        continue;
                    }
                    // After a lookup that does not throw, the loop exits even if no product was
                    // found, leaving -1.
                    break;
                }
            }

            return urunId;
        }

        /// <summary>
        /// Left-pads a value with zeros to 14 characters, for example "12345" becomes
        /// "00000000012345". Longer values are returned unchanged, and null gives an empty string.
        /// </summary>
        private static string onDorteTamamla(string value)
        {
            string text = "";
            if (value != null)
            {
                for (int i = 0; i < 14 - value.Length; i++)
                {
                    text += "0";
                }
            }

            return text + value;
        }

        /// <summary>
        /// Builds a sales invoice request from one Medula prescription and fills in the patient,
        /// receiver, doctor, hospital and institution records along the way. Any exception ends
        /// with IsTransactionSuccess false, and the invoice id is still looked up afterwards if an
        /// invoice exists.
        /// </summary>
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            rx request = RequestMessage as rx;
            // One command executer is built per call and kept in _iExecuter. The helpers and the
            // sub-transactions that are handed it as OpenCommandExecuter all run their database
            // work through it.
            _iExecuter = Build.GetCommandExecuter(true);
            // The response and a new prescription record are created before the try block. This
            // way the invoice-id lookup after the catch still has a response to fill and return
            // when a step fails.
            MedulaFaturaResponse response = new MedulaFaturaResponse();
            _recete = new ralsarel_tbl_satis_recete();

            try
            {
                // An absent diagnosis list is replaced by an empty one first, so
                // satisRequest.TeshisList, which is copied from it near the end, is never null.
                if (request.TeshisList == null)
                    request.TeshisList = new List<MdlTeshis>();

                // Gathers every barcode the extra-barcode query should cover: the padded first
                // barcode of each drug pack and the unpadded ingredient barcodes of one magistral.
                List<string> sinirsizLists = new List<string>();
                if (request != null)
                {
                    // The barcodes of all drug packs and the first magistral's ingredients are
                    // gathered, so the extra-barcode table can be read in one call before the
                    // lines are matched.
                    var packListIlaclar = request.PackList.Where(ex => ex.PackName.Contains("ilaclar")).Select(ex => ex.ResList).ToList();
                    List<string> packListBarkodlar = new List<string>();
                    foreach (var pack in packListIlaclar)
                    {
                        // Pack items are matched by a name that contains "barkod", and the first
                        // one with a value is taken. It is padded to 14 characters, the same form
                        // that KalemListesiDoldur later passes to GetUrunIdFromBarkod.
                        var barkodString = pack.Where(ex => ex.Name.Contains("barkod") && ex.Value != null).Select(ex => ex.Value).FirstOrDefault();

                        if (!string.IsNullOrEmpty(barkodString))
                        {
                            packListBarkodlar.Add(onDorteTamamla(barkodString));
                        }
                    }

                    List<string> majistralListBarkodlar = new List<string>();
                    if (request.MajistralListesi != null)
                    {
                        // FirstOrDefault picks the first magistral that has ingredient
                        // information, so only that magistral's ingredient barcodes are sent to
                        // the query. The ingredient barcodes of later magistrals are not sent.
                        var temp = request.MajistralListesi.Where(ex => ex.IlacBilgileri != null).Select(ex => ex.IlacBilgileri.Select(x => x.Barkod)).FirstOrDefault();
                        if (temp != null)
                            majistralListBarkodlar = temp.ToList();
                    }

                    if (packListBarkodlar != null)
                        sinirsizLists.AddRange(packListBarkodlar);
                    if (majistralListBarkodlar != null)
                        sinirsizLists.AddRange(majistralListBarkodlar);
                }

                DBHelpers.ParameterBag pb = new DBHelpers.ParameterBag();

                // Null and empty entries, such as a magistral ingredient without a barcode, are
                // removed before the array becomes the _barkod parameter of
                // fun_ek_barkod_select_bylist.
                sinirsizLists = sinirsizLists.Where(ex => !string.IsNullOrEmpty(ex)).ToList();
                pb.AddNewParameter("_barkod", sinirsizLists.ToArray());
                var resultBag = _iExecuter.ExecuteSpReader("fun_ek_barkod_select_bylist", pb);
                if (resultBag.HasValue)
                {
                    // The list is assigned only when the query returns a value. Otherwise
                    // GetUrunIdFromBarkod still sees the list from an earlier call on the same
                    // thread, or null on a new thread.
                    _barkodBilgiler = MappingHelper.MapMultipleObject<ralsarel_tbl_ek_barkod>(resultBag.FirstTable);
                }

                _notMatchedList = new List<ralsarel_tbl_mustahzar_temel>();
                _kalemList = new List<RALSAREL.Common.Objects.Commercial.Bill.SatisFaturaKalemler>();

                List<ralsarel_tbl_recete_icd> _IcdList = new List<ralsarel_tbl_recete_icd>();
                var satisRequest = new SatisFaturaInsertRequest();
                satisRequest.IsSubRequest = true;

                // Lines must be built before ReceteAlanlariDoldur runs. That method pushes the
                // purchase date into existing lines and adds their pharmacy differences into
                // fiyat_farki.
                foreach (var item in request.PackList)
                {
                    // Split always returns at least one element for a non-null name, so the count
                    // check passes and packTipi is either the text before the first '|' or the
                    // whole name.
                    string[] packName = item.PackName.Split('|');
                    string packTipi = packName.Count() > 0 ? packName[0] : string.Empty;

                    // The pack type is the text before the first '|' in the pack name. Other pack
                    // types are ignored.
                    if (packTipi == "icd10")
                        IcdListeDoldur(item.ResList, _IcdList);
                    else if (packTipi == "ilaclar")
                        KalemListesiDoldur(item, request, _recete, _kalemList);
                }
                // KarekodListAl attaches QR codes to the drug lines, so it runs after they exist.
                // MajistralKarekodlariAl needs the magistral lines, so it runs after
                // MajistralListeAl.
                KarekodListAl(request);
                // MajistralListeAl appends the magistral header and ingredient lines after the
                // drug lines already in _kalemList, and it sets satisRequest.MajistralList when
                // magistrals exist.
                MajistralListeAl(request, satisRequest);

                // This assigns the same list object, not a copy. satisRequest.SatisKalemler
                // therefore already holds the magistral lines and also sees the QR codes that
                // MajistralKarekodlariAl adds next.
                satisRequest.SatisKalemler = _kalemList;
                MajistralKarekodlariAl(request);
                satisRequest.ReceteIcdList = _IcdList;
                ralsarel_tbl_satis_fatura satisFatura = new ralsarel_tbl_satis_fatura();
                satisFatura.receteli = true;

                if (request.BasicInfo != null)
                    satisFatura.medula_recete_turu = request.BasicInfo.Cinsiyet;

                // This replaces _receteSahibi, _doktor and the other entity fields, so nothing may
                // write to them before this call.
                ReceteAlanlariDoldur(request);

                _recete.sonlandirilmis = AktarimKontrolHelper.ReceteSonlandirilmisMi(request);
                _recete.sonlandirilma_durum = AktarimKontrolHelper.ReceteSonlandirmaDurum(request);

                _recete.medula_fatura_tipi = request.ReceteFaturaTuru;
                _recete.renkli_recete_seri_no = request.ReceteSeriNo;
                // The invoice's institution share is the OdenecekTutar amount that
                // ReceteAlanlariDoldur has just parsed into the prescription.
                satisFatura.kurum_payi = _recete.odenecek_tutar;

                // A null or empty phone becomes "", so the StartsWith calls below do not fail on
                // null.
                if (string.IsNullOrEmpty(request.HastaTelefon))
                    request.HastaTelefon = "";
                // A number starting with "5" is stored as a mobile number, and any other number as
                // a landline. A second number goes to the second slot only when a first exists.
                if (request.HastaTelefon.StartsWith("5"))
                    _receteSahibi.gsm1 = request.HastaTelefon;
                else
                    _receteSahibi.tel1 = request.HastaTelefon;

                if (!string.IsNullOrEmpty(request.HastaTelefon2))
                {
                    if (!string.IsNullOrEmpty(request.HastaTelefon))
                    {
                        if (request.HastaTelefon2.StartsWith("5"))
                            _receteSahibi.gsm2 = request.HastaTelefon2;
                        else
                            _receteSahibi.tel2 = request.HastaTelefon2;
                    }
                    else
                    {
                        // When the first number is empty, the second number takes the first slot
                        // of its kind, so a lone second number is still stored.
                        if (request.HastaTelefon2.StartsWith("5"))
                            _receteSahibi.gsm1 = request.HastaTelefon2;
                        else
                            _receteSahibi.tel1 = request.HastaTelefon2;
                    }
                }

                // For a 10-digit TCKN, the owner's TCKN is replaced with the foreign-patient TCKN
                // from the request.
                if (!string.IsNullOrEmpty(_receteSahibi.tckn) && _receteSahibi.tckn.Length == 10)
                {
                    _receteSahibi.tckn = request.YurtdisiHastaTCKN;
                }

                // The lookup uses _tckn, the TCKN as Medula sent it, rather than
                // _receteSahibi.tckn, which the step above may have replaced with the
                // foreign-patient TCKN.
                PatientBtTCKNRequest getPatient = new PatientBtTCKNRequest { Header = request.Header };

                getPatient.tckn = _tckn;
                getPatient.OpenCommandExecuter = _iExecuter;

                var result = new PatientCurrentSelectByTCKNTransaction().ExecuteTransaction(getPatient) as PatientBtTCKNResponse;

                int hastaId;
                // A stored patient counts only when the response is present, successful and
                // carries a non-zero id. Anything else goes to the insert branch.
                if (result != null && result.IsTransactionSuccess && result.hasta_bilgi.id != 0)
                {
                    hastaId = result.hasta_bilgi.id;
                    int cinsiyet = 0;
                    DateTime? dogumTarihi = null;
                    if (!string.IsNullOrEmpty(request.HastaCinsiyet))
                    {
                        // Any gender text other than "ERKEK" is stored as 1. An empty value leaves
                        // 0, and then nothing is updated unless a birth date is present.
                        if (request.HastaCinsiyet.ToUpper() == "ERKEK")
                            cinsiyet = 2;
                        else
                            cinsiyet = 1;
                    }
                    if (!string.IsNullOrEmpty(request.HastaDogumTarihi))
                    {
                        dogumTarihi = request.HastaDogumTarihi.StringToDate();
                    }
                    // Birth date and gender are updated only for an existing patient. A failure is
                    // logged and the conversion continues.
                    if (dogumTarihi != null || cinsiyet != 0)
                    {
                        DBHelpers.ParameterBag pb1 = new DBHelpers.ParameterBag();
                        pb1.AddNewParameter("_hasta_id", hastaId);
                        pb1.AddNewParameter("_dogum_tarihi", dogumTarihi);
                        pb1.AddNewParameter("_cinsiyeti", cinsiyet);
                        try
                        {
                            _iExecuter.ExecuteSpNonReader("fun_cari_hasta_cinsiyet_dogumgunu_update", pb1);
                        }
                        catch (Exception ex)
                        {
                            log.Error("[ConvertMedulaInfoToSatisTransaction] DogumTarihiCinsiyet hata oluştu.", ex);
                        }
                    }
                }
                else
                {
                    log.Debug(_tckn + " tc'li hasta kaydı bulunamadı. Yeni kayıt oluşturuluyor.");
                    ObjectInsertRequest insertPatient = new ObjectInsertRequest { Header = request.Header };
                    // A new patient's dose-tracking, report-tracking, credit and consignment flags
                    // come from the pharmacy settings. The same setting feeds both tracking flags,
                    // and another single setting feeds both lending flags.
                    _receteSahibi.ilac_dozaj_takip_iptal = ((RalsarelAyarlarKeyValue)EczaneAyarlari.Ayarlar).hasta_otomatik_dozaj_takip_yapma;
                    _receteSahibi.rapor_takip_iptal = ((RalsarelAyarlarKeyValue)EczaneAyarlari.Ayarlar).hasta_otomatik_dozaj_takip_yapma;
                    _receteSahibi.veresiye_verme = ((RalsarelAyarlarKeyValue)EczaneAyarlari.Ayarlar).hasta_emanet_veresiye_verme;
                    _receteSahibi.emanet_verme = ((RalsarelAyarlarKeyValue)EczaneAyarlari.Ayarlar).hasta_emanet_veresiye_verme;
                    // The new patient's TCKN falls back to _tckn when it is empty. For example, a
                    // 10-digit TCKN with no foreign-patient TCKN in the request is first set to
                    // null above, and the patient is then inserted with the original 10-digit
                    // value.
                    _receteSahibi.tckn = string.IsNullOrEmpty(_receteSahibi.tckn) ? _tckn : _receteSahibi.tckn;

                    insertPatient.InsertItem = _receteSahibi;
                    insertPatient.OpenCommandExecuter = _iExecuter;

                    // The insert shares the open executer and has transaction logging turned on.
                    // Its InsertedItem supplies the new patient id.
                    var res = new PatientCurrentInsertTransaction
                    {
                        AllowTransactionLog = true
                    }.ExecuteTransaction(insertPatient) as ObjectInsertResponse;
                    // If the insert returns no patient, the id is 0, and the prescription, invoice
                    // and account movement are all linked to 0.
                    hastaId = (res.InsertedItem as ralsarel_tbl_cari_hasta)?.id ?? 0;
                }

                // The owner's id is copied to the prescription, to both invoice party fields and
                // to the account movement. Only satisFatura.cari_id can change afterwards, when
                // the receiver step finds or creates another patient.
                _recete.hasta_id = hastaId;
                satisFatura.cari_id = hastaId;
                satisFatura.hasta_id = hastaId;
                _cariHareket.cari_id = hastaId;

                //TESLIM ALAN
                //---------------------------------------

                PatientBtTCKNRequest getPatient1 = new PatientBtTCKNRequest { Header = request.Header };

                // The receiver is looked up by its own TCKN from TeslimAlanTC, which is null when
                // the name-value list had no receiver TCKN.
                getPatient1.tckn = _teslimAlan.tckn;
                getPatient1.OpenCommandExecuter = _iExecuter;

                var result1 = new PatientCurrentSelectByTCKNTransaction().ExecuteTransaction(getPatient1) as PatientBtTCKNResponse;

                // The invoice account is the receiver. When the receiver is unknown and has no
                // full name, the account stays the prescription owner set just above.
                if (result1.IsTransactionSuccess && result1.hasta_bilgi.id != 0)
                {
                    satisFatura.cari_id = result1.hasta_bilgi.id;
                }
                else
                {
                    log.Debug(_tckn + " tc'li hasta kaydı bulunamadı. Yeni kayıt oluşturuluyor.");
                    // Both receiver names must be present for an insert. When the insert returns
                    // no patient, cari_id becomes 0 rather than falling back to the owner's id.
                    if (!string.IsNullOrEmpty(_teslimAlan.adi) && !string.IsNullOrEmpty(_teslimAlan.soyadi))
                    {
                        ObjectInsertRequest insertPatient = new ObjectInsertRequest { Header = request.Header };
                        _teslimAlan.ilac_dozaj_takip_iptal = ((RalsarelAyarlarKeyValue)EczaneAyarlari.Ayarlar).hasta_otomatik_dozaj_takip_yapma;
                        _teslimAlan.rapor_takip_iptal = ((RalsarelAyarlarKeyValue)EczaneAyarlari.Ayarlar).hasta_otomatik_dozaj_takip_yapma;
                        _teslimAlan.veresiye_verme = ((RalsarelAyarlarKeyValue)EczaneAyarlari.Ayarlar).hasta_emanet_veresiye_verme;
                        _teslimAlan.emanet_verme = ((RalsarelAyarlarKeyValue)EczaneAyarlari.Ayarlar).hasta_emanet_veresiye_verme;

                        insertPatient.InsertItem = _teslimAlan;
                        insertPatient.OpenCommandExecuter = _iExecuter;

                        var resI = new PatientCurrentInsertTransaction
                        {
                            AllowTransactionLog = true
                        }.ExecuteTransaction(insertPatient) as ObjectInsertResponse;
                        int insertedTeslimAlanId = (resI.InsertedItem as ralsarel_tbl_cari_hasta)?.id ?? 0;

                        // A receiver created here becomes the invoice account, while hasta_id on
                        // the invoice stays the prescription owner.
                        satisFatura.cari_id = insertedTeslimAlanId;
                    }
                }

                ObjectDeleteRequest query = new ObjectDeleteRequest();
                // Any deleted-receiver record for this owner and receiver pair is removed, so the
                // pair becomes valid again.
                query.DeleteItem = new ralsarel_tbl_recete_teslim_alan_silinenler { recete_sahibi_id = satisFatura.hasta_id, teslim_alan_id = satisFatura.cari_id };

                // The pair uses satisFatura.cari_id after the receiver step. So when the receiver
                // is unknown and has no full name, the pair is the owner with itself.
                new ReceteTeslimAlanSilinenlerDeleteTransaction().ExecuteTransaction(query);

                //DOKTOR
                //---------------------------------------
                DoctorByDipTescilNoRequest doctorRequest = new DoctorByDipTescilNoRequest { Header = request.Header };

                // The doctor is looked up by diploma registration number, with the name sent
                // along. The record comes from the DipTescNo, DrAd and DrSoyad entries that
                // ReceteAlanlariDoldur read.
                doctorRequest.dipTescilNo = _doktor.doktor_diploma_tescil_no;
                doctorRequest.DoktorAdi = _doktor.adi;
                doctorRequest.DoktorSoyAdi = _doktor.soyadi;
                doctorRequest.OpenCommandExecuter = _iExecuter;

                var doctorResponse = new DoctorCurrentSelectByTescilNoTransaction().ExecuteTransaction(doctorRequest) as DoctorByDipTescilNoResponse;

                // An existing doctor is updated with the data from Medula, and a failed update is
                // only logged. An unknown doctor is inserted, and an empty insert result leaves
                // doktor_id at 0.
                if (doctorResponse.IsTransactionSuccess && doctorResponse.doktor_bilgi.id != 0)
                {
                    _recete.doktor_id = doctorResponse.doktor_bilgi.id;
                    // The stored id is put on _doktor, so the update below is sent for the
                    // existing doctor record with the values read from Medula.
                    _doktor.id = doctorResponse.doktor_bilgi.id;

                    ObjectUpdateRequest updateDoctor = new ObjectUpdateRequest { Header = request.Header };

                    updateDoctor.UpdateItem = _doktor;
                    updateDoctor.OpenCommandExecuter = _iExecuter;

                    DoctorCurrentUpdateTransaction dcu = new DoctorCurrentUpdateTransaction();
                    try
                    {
                        dcu.ExecuteTransaction(updateDoctor);
                    }
                    catch (Exception ex)
                    {
                        log.Error("[ConvertMedulaInfoToSatisTransaction] DoctorCurrentUpdateTransaction hata oluştu.", ex);
                    }
                }
                else
                {
                    ObjectInsertRequest insertDoctor = new ObjectInsertRequest { Header = request.Header };

                    insertDoctor.InsertItem = _doktor;
                    insertDoctor.OpenCommandExecuter = _iExecuter;

                    var insertedDoctorResult = new DoctorCurrentInsertTransaction().ExecuteTransaction(insertDoctor) as ObjectInsertResponse;
                    int insertedDoktorId = insertedDoctorResult.InsertedItem == null ? 0 : (insertedDoctorResult.InsertedItem as ralsarel_tbl_cari_doktor).id;

                    _recete.doktor_id = insertedDoktorId;
                }

                //HASTANE
                //---------------------------------------
                HospitalByTesisNoRequest request1 = new HospitalByTesisNoRequest { Header = request.Header };

                // The hospital is matched only by facility code from TesisKodu. An unknown
                // hospital is inserted with only hastaneno filled, because ReceteAlanlariDoldur
                // sets no other _hastane field.
                request1.tesisNo = _hastane.hastaneno;
                request1.OpenCommandExecuter = _iExecuter;

                var hospitalResponse = new HospitalCurrentSelectByTesisNoTransaction().ExecuteTransaction(request1) as HospitalByTesisNoResponse;

                if (hospitalResponse.IsTransactionSuccess && hospitalResponse.hastane_bilgi.id != 0)
                {
                    _recete.hastane_id = hospitalResponse.hastane_bilgi.id;
                }
                else
                {
                    ObjectInsertRequest insertHospital = new ObjectInsertRequest { Header = request.Header };

                    insertHospital.InsertItem = _hastane;
                    insertHospital.OpenCommandExecuter = _iExecuter;

                    var resultR = new HospitalCurrentInsertTransaction().ExecuteTransaction(insertHospital) as ObjectInsertResponse;
                    int insertedHastaneId = resultR.InsertedItem == null ? 0 : (resultR.InsertedItem as ralsarel_tbl_cari_hastane).id;
                    _recete.hastane_id = insertedHastaneId;
                }

                //KURUM
                _recete.kurum_id = _kurum.id;
                // The institution id above comes from MedulaKurumGetir or from the insert in
                // ReceteAlanlariDoldur. It stays 0 when the list had no KapsamKurum entry or that
                // insert failed.
                _recete.uyari_kontrol = request.UyariKoduVar;
                // The transaction date follows the purchase date, which is DateTime.MinValue if
                // Medula sent none.
                _recete.islem_tarihi = _recete.ilac_alim_tarihi;

                // Each Medula report yields two records: a summary row in hastaRaporlar and a
                // detailed one with its sub-lists in hastaRaporList. Both are tied to the resolved
                // patient id.
                var hastaRaporlar = new List<ralsarel_tbl_hasta_raporlar>();
                var hastaRaporList = new List<ralsarel_tbl_hasta_rapor>();

                if (request.HastaRaporListesi != null && request.HastaRaporListesi.Any())
                {
                    foreach (var item in request.HastaRaporListesi)
                    {
                        ralsarel_tbl_hasta_raporlar hR = new ralsarel_tbl_hasta_raporlar();
                        hR.hasta_id = hastaId;
                        hR.tani = item.Tani;
                        hR.rapor_no = item.RaporNo;
                        hR.rapor_tarihi = item.RaporTarihi.StringToDate();
                        hR.rapor_bitis_tarihi = item.RaporBitisTarihi.StringToDate();

                        hastaRaporlar.Add(hR);

                        // RaporBilgisiGetir throws on a diagnosis date that DateTime.Parse cannot
                        // read, and that ends the whole conversion in the catch below.
                        ralsarel_tbl_hasta_rapor hastaRaporInfo = RaporBilgisiGetir(hastaId, item);

                        hastaRaporList.Add(hastaRaporInfo);

                        // Each report's diagnosis is linked to a patient diagnosis group, and the
                        // group is created when it is missing.
                        CheckAndMatchPatientGroup(hastaId, hR.tani);

                        string raporEtkenMaddeLogu = string.Empty;
                        // Reports with an active ingredient that has an empty name are only
                        // logged. They are still kept in both report lists.
                        if (item.RaporDetay != null && item.RaporDetay.EtkinMaddeBilgileri != null && item.RaporDetay.EtkinMaddeBilgileri.Any(x => string.IsNullOrEmpty(x.Adi)))
                        {
                            raporEtkenMaddeLogu += Environment.NewLine + "Reçete Sahibi TC: " + _receteSahibi.tckn + " Hasta Id: " + hastaId + " Rapor No: " + item.RaporNo + " Rapor Takip No: " + item.RaporTakipNo + Environment.NewLine;
                            item.RaporDetay.EtkinMaddeBilgileri.ForEach(t => raporEtkenMaddeLogu += t);
                            raporEtkenMaddeLogu += Environment.NewLine;
                            log.Warn("[Rapor Etken Madde Bilgileri]: etken madde adi bilgisi null veya boş geldi. " + raporEtkenMaddeLogu);
                        }

                    }
                }

                List<ralsarel_tbl_eski_ilaclar> eskiIlacList = new List<ralsarel_tbl_eski_ilaclar>();
                if (request.EskiIlaclar != null && request.EskiIlaclar.Count() > 0)
                {
                    foreach (var item in request.EskiIlaclar)
                    {
                        // Only earlier medicines whose next allowed date is today or later are
                        // kept.
                        if (item.VerilebilecegiTarih.StringToDate() >= DateTime.Now.Date)
                        {
                            ralsarel_tbl_eski_ilaclar eI = new ralsarel_tbl_eski_ilaclar
                            {
                                adet = item.Adet.StringToInt(),
                                hasta_id = hastaId,
                                ilac_adi = item.IlacAdi,
                                urun_barkod = item.Barkod,
                                ilac_alim_tarihi = item.IlacAlimTarihi.StringToDate(),
                                ilac_kullanimi = item.IlacKullanimi,
                                rapor_teshisi = item.RaporTeshisi,
                                recete_no = item.ReceteNo,
                                recete_tarihi = item.ReceteTarihi.StringToDate(),
                                verilebilecegi_tarih = item.VerilebilecegiTarih.StringToDate(),
                                uyari_kodu = item.UyariKodu
                            };

                            eskiIlacList.Add(eI);
                        }
                    }

                }

                List<ralsarel_tbl_muayene> muayeneList = new List<ralsarel_tbl_muayene>();
                // Every examination entry is kept, with no date filter, unlike the earlier
                // medicines above.
                if (request.MuayeneListesi != null && request.MuayeneListesi.Count() > 0)
                {
                    foreach (var item in request.MuayeneListesi)
                    {
                        ralsarel_tbl_muayene muayene = new ralsarel_tbl_muayene
                        {
                            katilim_ucreti = item.KatilimUcreti.StrToDecimal(),
                            recete_no = item.ReceteNo,
                            tahsil_edildi = item.TahsilEdildi,
                            takip_no = item.TakipNo,
                            takip_tarihi = item.TakipTarihi.StringToDate(),
                            tesis_adi = item.TesisAdi,
                            tesis_bolum = item.TesisBolum
                        };

                        muayeneList.Add(muayene);
                    }
                }

                // KKList is also non-null here when KarekodListAl rebuilt it from stored serial
                // data for this prescription. An empty but non-null list counts as chosen as well.
                if (request.KKList != null)
                {
                    satisRequest.isKarekodSecildiMi = true;
                }
                else
                {
                    satisRequest.isKarekodSecildiMi = false;
                }

                satisRequest.EskiIlacList = eskiIlacList;
                satisRequest.MuayeneList = muayeneList;

                // The movement is dated with the purchase date. For example, a price difference of
                // 12 with a provincial contribution of 3 gives a debt of 15 when the contribution
                // is paid in cash, and 12 otherwise.
                _cariHareket.tarih = _recete.ilac_alim_tarihi;
                // The account movement's debt is the price difference, plus the provincial
                // contribution when it is paid in cash.
                _cariHareket.borc = _recete.fiyat_farki + (_recete.ilac_katilim_payi_elden == true ? _recete.il_katki_payi : 0);//Cezaevi de işlem  yapması için eklendi.

                satisFatura.satis_tarih = _recete.ilac_alim_tarihi;
                satisFatura.islem_tipi = 4; // receteli islem 
                // This fixed TCKN marks the prescription as a prison prescription, both on the
                // request and on the prescription record.
                satisRequest.CezaeviRecetesi = _tckn == "55555555555";
                satisFatura.medulali = true;
                _recete.cezaevi_recete = _tckn == "55555555555";
                // The invoice takes the prescription type key that ReceteAlanlariDoldur matched
                // from ReceteTuru.
                satisFatura.recete_turu = _recete.recete_turu;
                satisRequest.SatisFaturaBilgi = satisFatura;
                satisRequest.SatisRecete = _recete;
                log.Debug($"[ConvertMedulaInfoToSatisTransaction]İl.Kat.Payı Tutarı : {satisRequest.SatisRecete.il_katki_payi}");
                satisRequest.CariHareket = new List<ralsarel_tbl_cari_hareket_v2>();
                satisRequest.TeshisList = request.TeshisList;
                satisRequest.HastaRaporlar = hastaRaporlar;
                satisRequest.HastaRaporList = hastaRaporList;

                response.SatisRequest = satisRequest;
                response.NotMatchedProducts = _notMatchedList;

                // The patient record is updated before the shares are split. AlanPaylastir reads
                // only the request, not the patient.
                HastaGuncelle(response, _tckn, _receteSahibi);

                // AlanPaylastir reads the prescription totals and the lines through
                // response.SatisRequest. It writes the line shares, costs and invoice totals back
                // onto those same objects.
                AlanPaylastir(ref response);

                // BilgileriAyarla runs after the shares are split and fills request.receteNo from
                // the name-value list, which the invoice-id lookup after the catch uses. If an
                // exception stops the try earlier, that lookup uses whatever receteNo the caller
                // sent.
                BilgileriAyarla(response, request);

                response.SatisRequest.IsBrowserOperation = request.IsBrowserOperation;

                // The built lines are copied back onto the incoming request for the caller.
                request.SatisKalemler = response.SatisRequest.SatisKalemler.Select(x => x.SatisKalemBilgi).ToList();
                
                response.IsTransactionSuccess = true;
            }
            catch (Exception ex)
            {
                log.Error("[ConvertMedulaInfoToSatisTransaction] - ", ex);
                response.IsTransactionSuccess = false;
            }

            // GetRalsarelId returns 0 when no invoice is stored for the prescription number, so a
            // first conversion sets the invoice id to 0.
            if (response.SatisRequest?.SatisFaturaBilgi != null)
                response.SatisRequest.SatisFaturaBilgi.id = GetRalsarelId(request.receteNo, request.Header);

            log.Debug(response.SatisRequest?.ToString());
            return response;
        }
        /// <summary>
        /// Builds the detailed report record for one Medula report: the header fields plus lists of
        /// active ingredients, explanations, diagnoses and doctors. Each list is assigned only when
        /// its RaporDetay part is non-null. So an absent part leaves that property as the new
        /// record had it, while a present but empty part gives an empty list. Exceptions are not
        /// caught here and reach ExecuteTransaction's catch.
        /// </summary>
        private ralsarel_tbl_hasta_rapor RaporBilgisiGetir(int hastaId, MdlHastaRapor item)
        {
            ralsarel_tbl_hasta_rapor hastaRaporInfo = new ralsarel_tbl_hasta_rapor();
            hastaRaporInfo.hasta_id = hastaId;
            hastaRaporInfo.rapor_no = item.RaporNo;
            hastaRaporInfo.rapor_takip_no = item.RaporTakipNo;
            hastaRaporInfo.rapor_tarihi = item.RaporTarihi.StringToDate();
            hastaRaporInfo.rapor_bitis_tarihi = item.RaporBitisTarihi.StringToDate();

            List<ralsarel_tbl_hasta_rapor_etken_madde> ralsarel_tbl_hasta_rapor_etken_madde_list = new List<ralsarel_tbl_hasta_rapor_etken_madde>();
            List<ralsarel_tbl_hasta_rapor_aciklama> ralsarel_tbl_hasta_rapor_aciklama_list = new List<ralsarel_tbl_hasta_rapor_aciklama>();
            List<ralsarel_tbl_hasta_rapor_tani> ralsarel_tbl_hasta_rapor_tani_list = new List<ralsarel_tbl_hasta_rapor_tani>();
            List<ralsarel_tbl_hasta_rapor_doktor> ralsarel_tbl_hasta_rapor_doktor_list = new List<ralsarel_tbl_hasta_rapor_doktor>();

            if (item.RaporDetay?.EtkinMaddeBilgileri != null)
            {
                foreach (var etkenMadde in item.RaporDetay.EtkinMaddeBilgileri)
                {
                    ralsarel_tbl_hasta_rapor_etken_madde etkenMaddeInfo = new ralsarel_tbl_hasta_rapor_etken_madde();
                    etkenMaddeInfo.etken_madde_adi = etkenMadde.Adi;
                    etkenMaddeInfo.sgk_kodu = etkenMadde.Kodu;
                    etkenMaddeInfo.tedavi_sema = etkenMadde.TedaviSema;
                    ralsarel_tbl_hasta_rapor_etken_madde_list.Add(etkenMaddeInfo);
                }
                hastaRaporInfo.rapor_etken_madde_list = ralsarel_tbl_hasta_rapor_etken_madde_list;
            }
            if (item.RaporDetay?.Aciklamalar != null)
            {
                foreach (var açiklama in item.RaporDetay.Aciklamalar)
                {
                    ralsarel_tbl_hasta_rapor_aciklama raporAçıklama = new ralsarel_tbl_hasta_rapor_aciklama();
                    raporAçıklama.aciklama = açiklama;
                    ralsarel_tbl_hasta_rapor_aciklama_list.Add(raporAçıklama);
                }
                hastaRaporInfo.rapor_aciklama_list = ralsarel_tbl_hasta_rapor_aciklama_list;
            }
            if (item.RaporDetay?.TaniBilgileri != null)
            {
                foreach (var tani in item.RaporDetay.TaniBilgileri)
                {
                    ralsarel_tbl_hasta_rapor_tani taniInfo = new ralsarel_tbl_hasta_rapor_tani();
                    taniInfo.tani = tani.Tani;
                    taniInfo.tani_detay_kod = tani.TaniDetayKod;
                    taniInfo.tani_detay_aciklama = tani.TaniDetayAciklama;
                    // These dates go through DateTime.Parse with the current culture, unlike the
                    // report dates above that use StringToDate. So a null or unreadable value
                    // throws here.
                    taniInfo.baslangic_tarihi = DateTime.Parse(tani.BaslangicTarihi);
                    taniInfo.bitis_tarihi = DateTime.Parse(tani.BitisTarihi);
                    ralsarel_tbl_hasta_rapor_tani_list.Add(taniInfo);
                }
                hastaRaporInfo.rapor_tani_list = ralsarel_tbl_hasta_rapor_tani_list;
            }
            if (item.RaporDetay?.DoktorBilgileri != null)
            {
                foreach (var dr in item.RaporDetay.DoktorBilgileri)
                {
                    ralsarel_tbl_hasta_rapor_doktor drInfo = new ralsarel_tbl_hasta_rapor_doktor();
                    drInfo.diploma_no = dr.DrDiplomaNo;
                    drInfo.tescil_no = dr.DipTescilNo;
                    drInfo.brans = dr.Brans;
                    drInfo.ad = dr.Adi;
                    drInfo.soyad = dr.Soyadi;
                    ralsarel_tbl_hasta_rapor_doktor_list.Add(drInfo);
                }
                hastaRaporInfo.rapor_doktor_list = ralsarel_tbl_hasta_rapor_doktor_list;
            }

            return hastaRaporInfo;
        }
        /// <summary>
        /// Copies the owner name, prescription number and dates from the name-value list back onto
        /// the request. Missing names give null, and errors are only logged.
        /// </summary>
        private void BilgileriAyarla(MedulaFaturaResponse medulaObj, rx medulaInfo)
        {
            try
            {
                medulaInfo.HastaAd = medulaInfo.NvList.FirstOrDefault(x => x.Name == "ReceteSahibiAdi")?.Value;
                medulaInfo.HastaSoyad = medulaInfo.NvList.FirstOrDefault(x => x.Name == "ReceteSahibiSoyAdi")?.Value;
                medulaInfo.receteNo = medulaInfo.NvList.FirstOrDefault(x => x.Name == "ReceteNo")?.Value; ;
                medulaInfo.ReceteTarihi = medulaInfo.NvList.FirstOrDefault(x => x.Name == "ReceteTarihi")?.Value; ;
                medulaInfo.ReceteSonIslemZamani = medulaInfo.BasicInfo != null ? medulaInfo.BasicInfo.SonIslemTarihi : null;
            }
            catch (Exception ex)
            {
                log.Error("[BilgileriAyarla] hata oluştu." + ex.Message + ex.InnerException == null ? string.Empty : (!(ex.InnerException is RALSARELException) ? ex.Message : ((RALSARELException)ex.InnerException).Message), ex);
            }
        }
        /// <summary>
        /// One ICD pack gives at most one row. The last icd10 and tanilar values in the pack win,
        /// and a pack with neither value adds nothing.
        /// </summary>
        private void IcdListeDoldur(List<NameValue> icdPack, List<ralsarel_tbl_recete_icd> icdList)
        {
            RALSAREL.Common.Objects.DataBaseTypes.ralsarel_tbl_recete_icd iicd = new RALSAREL.Common.Objects.DataBaseTypes.ralsarel_tbl_recete_icd();

            foreach (var item in icdPack)
            {
                // Names are matched by Contains, and the else-if means an item whose name contains
                // both words is taken as icd10.
                if (item.Name.Contains("icd10") && item.Value != null)
                {
                    iicd.icd10 = item.Value;
                }
                else if (item.Name.Contains("tanilar") && item.Value != null)
                {
                    iicd.tani = item.Value;
                }
            }

            if (!string.IsNullOrEmpty(iicd.icd10) || !string.IsNullOrEmpty(iicd.tani))
            {
                icdList.Add(iicd);
            }
        }
        /// <summary>
        /// Copies dose and period values from the packs onto matching lines of the request. Packs
        /// without a barcode, or whose product has no line, write into a throwaway line.
        /// </summary>
        public static void KullanimEtiketDoldur(rx medulaInfo, SatisFaturaInsertRequest request)
        {
            foreach (var item in medulaInfo.PackList)
            {
                // droga starts as a throwaway line and is swapped for the real line only when the
                // "barkod" item resolves. Dose and period items that come before the barcode in a
                // pack are therefore written to the throwaway.
                var droga = new ralsarel_tbl_satis_fatura_kalem();

                foreach (var pitem in item.ResList)
                {
                    switch (pitem.Name)
                    {
                        case "barkod":
                            {
                                if (pitem.Value == null)
                                    break;

                                var barkod = pitem.Value;
                                if (string.IsNullOrEmpty(barkod) || barkod == "")
                                    break;

                                // The padded barcode is written back onto the pack item, so the
                                // caller's rx object is changed.
                                pitem.Value = onDorteTamamla(pitem.Value);
                                if (pitem.Value == onDorteTamamla("0"))
                                    break;

                                int urun_id = GetUrunIdFromBarkod(pitem.Value);
                                // Only 0 skips the lookup. A negative id, or a product with
                                // no line in the request, finds no line and keeps the throwaway.
                                if (urun_id == 0)
                                    break;
                                // When several lines share the product id, only the first one
                                // receives the values.
                                droga = request.SatisKalemler.Where(x => x.SatisKalemBilgi.urun_id == urun_id).FirstOrDefault()?.SatisKalemBilgi ?? droga;
                            }
                            break;

                        case "doz0":
                            if (pitem.Value == null)
                                break;

                            // doz0, doz1, periyot0 and periyot1 fill doz, doz_miktar, periyot_birim
                            // and periyot_tip as in KalemListesiDoldur.
                            droga.doz = pitem.Value.StringToInt();
                            break;
                        case "doz1":
                            if (pitem.Value == null)
                                break;

                            droga.doz_miktar = pitem.Value.StringToDecimal();
                            break;
                        case "periyot0":
                            if (pitem.Value == null)
                                break;

                            droga.periyot_birim = pitem.Value.StringToInt();
                            break;
                        case "periyot1":
                            if (pitem.Value == null || !Tipler.Periyot.ContainsKey(pitem.Value.TrimEnd('\t')))
                                break;

                            droga.periyot_tip = Tipler.Periyot[pitem.Value.TrimEnd('\t')];
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Turns one drug pack into a sales line. An unknown product gets a decreasing negative id
        /// from _urunCounter and is added to the not-matched list. A pack without a barcode adds no
        /// line.
        /// </summary>
        private void KalemListesiDoldur(resPack rPack, rx medulaInfo, ralsarel_tbl_satis_recete recete, List<RALSAREL.Common.Objects.Commercial.Bill.SatisFaturaKalemler> kalemList)
        {
            RALSAREL.Common.Objects.Commercial.Bill.SatisFaturaKalemler line = new RALSAREL.Common.Objects.Commercial.Bill.SatisFaturaKalemler();
            RALSAREL.Common.Objects.DataBaseTypes.ralsarel_tbl_satis_fatura_kalem kalem = new ralsarel_tbl_satis_fatura_kalem();
            // ilac is the record reported in the not-matched list. It is filled as the items are
            // read, but it is added only when the barcode gave a placeholder id.
            ralsarel_tbl_mustahzar_temel ilac = new ralsarel_tbl_mustahzar_temel();

            string barkod = "";

            foreach (var pItem in rPack.ResList)
            {
                // The start date is set from the prescription purchase date, which is filled later
                // by ReceteAlanlariDoldur and then pushed into the lines.
                kalem.ilac_baslangic_tarihi = recete.ilac_alim_tarihi;
                switch (pItem.Name)
                {
                    case "barkod":
                        if (pItem.Value == null)
                            break;

                        // UrunBarkod and the local barkod keep the value as sent. The pack item
                        // itself is overwritten with the 14-character form that is used for the
                        // lookup.
                        line.UrunBarkod = pItem.Value;
                        barkod = pItem.Value;
                        if (string.IsNullOrEmpty(barkod) || barkod == "")
                            break;

                        pItem.Value = onDorteTamamla(pItem.Value);

                        // A barcode of "0" pads to 14 zeros and skips the lookup. The line is
                        // still added after the loop, because barkod is non-empty, and it keeps
                        // product id 0 without a not-matched record.
                        if (pItem.Value == onDorteTamamla("0"))
                            break;
                        kalem.urun_id = GetUrunIdFromBarkod(pItem.Value);
                        if (kalem.urun_id < 0)
                        {
                            // For example, on a fresh instance the first unmatched line gets -1
                            // and the next gets -2. A -2 result, which marks a failed lookup, is
                            // also flagged on the not-matched record.
                            _urunCounter--;
                            if (kalem.urun_id == -2)
                            {
                                ilac.aciklama = "MUKERRER_URUN_OLABILIR";
                            }
                            kalem.urun_id = _urunCounter;
                            ilac.urun_id = _urunCounter;
                            ilac.urun_barkod = pItem.Value;
                        }
                        break;

                    case "doz0":
                        if (pItem.Value == null)
                            break;

                        kalem.doz = pItem.Value.StringToInt();
                        break;
                    case "doz1":
                        if (pItem.Value == null)
                            break;

                        kalem.doz_miktar = pItem.Value.StringToDecimal();
                        break;
                    case "periyot0":
                        if (pItem.Value == null)
                            break;

                        kalem.periyot_birim = pItem.Value.StringToInt();
                        break;
                    case "periyot1":
                        if (pItem.Value == null)
                            break;

                        // Medula can send the period unit with trailing tabs, which would miss the
                        // key in Tipler.Periyot.
                        string finalString = pItem.Value.TrimEnd('\t');
                        if (!Tipler.Periyot.ContainsKey(finalString))
                            break;

                        kalem.periyot_tip = Tipler.Periyot[finalString];

                        break;
                    case "rapor":
                        if (pItem.Value == null)
                            break;

                        kalem.rapor_kodu = pItem.Value;
                        // A non-empty report code marks both the line and the prescription as
                        // reported, with payment choice 4.
                        if (pItem.Value != string.Empty)
                        {
                            kalem.raporlu = true;
                            recete.raporlu = true;
                            // AlanPaylastir later sets the payment choice again, to 4 or 2, on
                            // every line except magistral ingredients.
                            kalem.receteli_satis_odeme_secimi = 4;
                        }

                        break;
                    case "verilebilecegi":
                        if (pItem.Value == null)
                            break;

                        kalem.verilebilecegi_tarih = pItem.Value.StringToDate();
                        break;
                    case "KalemEczaneFark":
                        if (pItem.Value == null)
                            break;

                        // The pharmacy difference is counted both on its own and inside
                        // toplam_fark, together with the "fark" value.
                        kalem.eczane_farki = pItem.Value.StringToDecimal();
                        kalem.toplam_fark += pItem.Value.StringToDecimal();

                        break;
                    case "fark":
                        if (pItem.Value == null)
                            break;

                        // For example, a KalemEczaneFark of 3 and a fark of 5 give eczane_farki 3
                        // and toplam_fark 8.
                        kalem.toplam_fark += pItem.Value.StringToDecimal();
                        break;
                    case "adet":
                        if (pItem.Value == null)
                            break;

                        kalem.verilen_adet = pItem.Value.StringToInt();
                        break;
                    case "yazilanadet":
                        if (pItem.Value == null)
                            break;
                        kalem.yazilan_adet = pItem.Value.StringToInt();
                        break;
                    case "eraporno":
                        if (pItem.Value == null)
                            break;

                        break;
                    case "tutar":
                        if (pItem.Value == null)
                            break;

                        ilac.eczane_fiyat = kalem.brut_birim_tutar;
                        // The selected sale price is the Medula tutar value, and the not-matched
                        // record's prices are recomputed from it after the loop.
                        kalem.secilmis_satis_fiyati = pItem.Value.StringToDecimal();
                        break;
                    case "adi":
                        if (pItem.Value == null)
                            break;

                        line.MedulaAdi = pItem.Value;
                        ilac.urun_adi = pItem.Value;
                        // When the drug name appears in the written e-prescription drugs, the
                        // written quantity is taken from there and the barcode is written back
                        // onto that entry. This uses the barcode read so far, so it depends on
                        // "barkod" coming before "adi" in the pack.
                        if (medulaInfo.ERecete != null && medulaInfo.ERecete.YazilanIlaclar != null && ilac.urun_adi != "")
                        {
                            if (medulaInfo.ERecete.YazilanIlaclar.FirstOrDefault(x => x.IlacAdi.Contains(ilac.urun_adi)) != null)
                            {
                                kalem.yazilan_adet = Convert.ToInt32(medulaInfo.ERecete.YazilanIlaclar.FirstOrDefault(x => x.IlacAdi.Contains(ilac.urun_adi)).Adet);
                                medulaInfo.ERecete.YazilanIlaclar.FirstOrDefault(x => x.IlacAdi.Contains(ilac.urun_adi)).Barkod = barkod;
                            }
                        }
                        break;

                }
            }
            if (!string.IsNullOrEmpty(barkod))
            {
                // The public and pharmacy prices are the selected price plus the unit official
                // price difference.
                ilac.kamu_fiyat = kalem.secilmis_satis_fiyati + kalem.BirimResmiFiyatFarki();
                ilac.eczane_fiyat = kalem.secilmis_satis_fiyati + kalem.BirimResmiFiyatFarki();
                if (ilac.urun_id < 0)
                {
                    _notMatchedList.Add(ilac);
                }
                if (medulaInfo.SecimRaporList?.Count > 0 && !string.IsNullOrEmpty(medulaInfo.SeciliRaporGetir(line.MedulaAdi)))
                {
                    // For example, a selected report text "R1 : detail" gives rapor_no "R1".
                    string secilmisRapor = medulaInfo.SeciliRaporGetir(line.MedulaAdi);
                    // secilmis olan raporun ilk degeri olan reçete numarası alınıyor.
                    kalem.rapor_no = secilmisRapor.Split(new char[] { ':' })[0].Trim();
                }

                // A report number is kept only when the line has a report code.
                if (string.IsNullOrEmpty(kalem.rapor_kodu))
                    kalem.rapor_no = null;

                line.SatisKalemBilgi = kalem;

                // Both QR lists start empty, so KarekodListAl and MajistralKarekodlariAl can add
                // to them without null checks.
                line.QrCodeList = new List<ralsarel_tbl_qr_kod>();
                line.QrCodeIdList = new List<int>();
                kalemList.Add(line);
            }
        }

        /// <summary>
        /// Resets all entities and fills them from the Medula name-value list. Surnames are
        /// appended with +=, so repeated surname entries are joined together.
        /// </summary>
        private void ReceteAlanlariDoldur(rx medulaInfo)
        {
            _receteSahibi = new ralsarel_tbl_cari_hasta();
            _teslimAlan = new ralsarel_tbl_cari_hasta();
            _doktor = new ralsarel_tbl_cari_doktor();
            _kurum = new ralsarel_tbl_cari_kurum();
            _hastane = new ralsarel_tbl_cari_hastane();
            _cariHareket = new ralsarel_tbl_cari_hareket_v2();

            // Names are matched exactly and case-sensitively, and unknown names are ignored. A
            // name that appears twice overwrites the earlier value, except for the surname
            // entries, which are appended.
            foreach (var item in medulaInfo.NvList)
            {
                switch (item.Name)
                {
                    case "ReceteSahibiTC":
                        _receteSahibi.tckn = item.Value;
                        // _tckn keeps the TCKN as sent. _receteSahibi.tckn may later be replaced
                        // with the foreign-patient TCKN in ExecuteTransaction.
                        _tckn = item.Value;
                        break;
                    case "ReceteSahibiAdi":
                        _receteSahibi.adi = item.Value;
                        break;
                    case "ReceteSahibiSoyAdi":
                        _receteSahibi.soyadi += item.Value;
                        break;
                    case "ReceteSahibiDogumTarihi":
                        _receteSahibi.dogum_tarihi = item.Value.StringToDate();
                        break;
                    case "ReceteSahibiCinsiyet":
                        int cinsiyet = 0;
                        // Only the exact texts "Kadın" and "Erkek" map to 1 and 2, and anything
                        // else stores 0. ExecuteTransaction uses a looser rule for HastaCinsiyet,
                        // where any text other than "ERKEK" becomes 1.
                        if (item.Value == "Kadın")
                            cinsiyet = 1;
                        else if (item.Value == "Erkek")
                            cinsiyet = 2;
                        _receteSahibi.cinsiyeti = cinsiyet;
                        break;
                    case "HastaTuru":
                        // The first type whose text contains the Medula value, ignoring case, is
                        // used. When none matches, the key defaults to 0.
                        int key = Tipler.HastaTipleri.Where(x => x.Value.ToLower().Contains(item.Value.ToLower())).FirstOrDefault().Key;
                        _recete.hasta_turu = key;
                        break;
                    case "TeslimAlanTC":
                        _teslimAlan.tckn = item.Value;
                        break;
                    case "TeslimAlanAdi":
                        _teslimAlan.adi = item.Value;
                        break;
                    case "TeslimAlanSoyAdi":
                        _teslimAlan.soyadi += item.Value;
                        break;
                    case "TesisKodu":
                        _hastane.hastaneno = item.Value;
                        break;
                    case "KapsamKurum":
                        // The institution is the one with the most similar name. If none shares a
                        // word, a new institution is inserted under the Medula name.
                        _kurum = MedulaKurumGetir(item.Value);

                        if (_kurum.id == 0)
                        {
                            _kurum.kurumadi = item.Value;

                            InstitutionCurrentInsertTransaction transaction = new InstitutionCurrentInsertTransaction();

                            var request = new ObjectInsertRequest();
                            request.InsertItem = _kurum;

                            var response = transaction.ExecuteTransaction(request) as ObjectInsertResponse;
                            // A failed insert leaves the institution with id 0 and only its name
                            // set, and the prescription then carries kurum_id 0.
                            if (response.IsTransactionSuccess)
                                _kurum.id = (response.InsertedItem as ralsarel_tbl_cari_kurum).id;
                        }
                        break;
                    case "KapsamTip":
                        // Every matching coverage type is applied in turn, so the last match in
                        // the list wins.
                        foreach (var indirim in Tipler.KapsamTipleri)
                            if (indirim.Value.ToLower().Contains(item.Value.ToLower()))
                                _recete.kurum_indirim_id = indirim.Key;
                        break;
                    case "DipTescNo":
                        _doktor.doktor_diploma_tescil_no = item.Value;
                        // The diploma registration number goes to both the doctor and the
                        // prescription, and it is the key ExecuteTransaction uses to find the
                        // stored doctor.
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
                        _doktor.soyadi += item.Value;
                        break;
                    case "Brans":
                        _doktor.brans = item.Value;
                        break;
                    case "Sertifika":
                        _doktor.sertifika = item.Value;
                        break;
                    case "ReceteNo":
                        // Trailing spaces are trimmed. The trimmed value is what AlanPaylastir
                        // uses to find the stored invoice.
                        _recete.islem_no = item.Value.TrimEnd(' ');
                        break;
                    case "ProvizyonTipi":
                        _recete.provizyon_tipi = item.Value;
                        break;
                    case "ProtokolNo":
                        _recete.protokol_no = item.Value;
                        break;
                    case "ReceteTarihi":
                        _recete.recete_tarihi = item.Value.StringToDate();
                        break;
                    case "IlacAlimTarihi":
                        _recete.ilac_alim_tarihi = item.Value.StringToDate();
                        // Lines built earlier also get the purchase date as their start date,
                        // unless the date could not be parsed.
                        if (_recete.ilac_alim_tarihi != DateTime.MinValue)
                        {
                            foreach (var line in _kalemList)
                                line.SatisKalemBilgi.ilac_baslangic_tarihi = _recete.ilac_alim_tarihi;
                        }

                        break;
                    case "e-ReceteNo":
                        _recete.erecete_no = item.Value;
                        break;
                    case "RecKatPayi(Elden)":
                        _recete.rec_kat_payi_elden = item.Value.StringToDecimal();
                        break;
                    case "RecKatPayi(Maastan)":
                        _recete.rec_kat_payi_maastan = item.Value.StringToDecimal();
                        break;
                    case "MuaKatPayi(Elden)":
                        _recete.mua_kat_payi_elden = item.Value.StringToDecimal();
                        break;
                    case "MuaKatPayi(Maastan)":
                        _recete.mua_kat_payi_maastan = item.Value.StringToDecimal();
                        break;
                    case "EczIndirimTutari":
                        _recete.ecz_indirim_tutari = item.Value.StringToDecimal();
                        break;
                    case "IlKatPayiTutari":
                        // The provincial contribution is stored twice. hasta_katilim_payi is the
                        // patient share that AlanPaylastir spreads over the lines and writes as
                        // the invoice's hasta_payi.
                        _recete.il_katki_payi = item.Value.StringToDecimal();
                        _recete.hasta_katilim_payi = item.Value.StringToDecimal();
                        break;
                    // For example, a Medula value of 10 with two lines carrying pharmacy
                    // differences of 2 and 3 gives fiyat_farki 15.
                    case "FiyatFarki":
                        // The line-level pharmacy differences are added to the Medula price
                        // difference. This relies on the lines being built before this method
                        // runs.
                        _recete.fiyat_farki = item.Value.StringToDecimal() + _kalemList.Sum(x => x.SatisKalemBilgi.eczane_farki);
                        break;
                    case "ToplamTutar":
                        _recete.toplam_tutar = item.Value.StringToDecimal();
                        break;
                    // The amount to be paid becomes the invoice's kurum_payi in
                    // ExecuteTransaction.
                    case "OdenecekTutar":
                        _recete.odenecek_tutar = item.Value.StringToDecimal();
                        break;
                    case "ReceteTuru":
                        // The first prescription type whose text contains the Medula value,
                        // ignoring case, is used, and the default key is used when none matches,
                        // as for HastaTuru. The same rule applies to ReceteAltTuru below.
                        var value = Tipler.ReceteTipleri.Where(x => x.Value.ToLower().Contains(item.Value.ToLower())).FirstOrDefault().Key;
                        _recete.recete_turu = value;
                        break;
                    case "ReceteAltTuru":
                        var altTuru = Tipler.ReceteAltTurleri.Where(x => x.Value.ToLower().Contains(item.Value.ToLower())).FirstOrDefault().Key;
                        _recete.recete_alt_turu = altTuru;
                        break;
                    case "ReceteTutarlariYanUyari":
                        // Any warning text that contains "elden", ignoring case, marks the
                        // contribution as paid in cash, which adds il_katki_payi to the account
                        // movement's debt.
                        if (item.Value.ToLower().Contains("elden"))
                            _recete.ilac_katilim_payi_elden = true;
                        else
                            _recete.ilac_katilim_payi_elden = false;

                        break;
                }
            }

        }

        /// <summary>
        /// Attaches magistral QR codes only to magistral ingredient lines of the same product. A
        /// known code is reused, otherwise it is inserted. Each code goes to the first line that
        /// takes it.
        /// </summary>
        private void MajistralKarekodlariAl(rx medulaInfo)
        {
            if (medulaInfo.MajistralKKList != null && medulaInfo.MajistralKKList.Count() > 0)
            {
                foreach (var kk in medulaInfo.MajistralKKList)
                {
                    string brk = kk.global_ticaret_numarasi;
                    // The GTIN is padded to 14 characters. A null GTIN becomes "" and is looked up
                    // like any other value.
                    brk = onDorteTamamla(brk);

                    if (brk == onDorteTamamla("0"))
                        continue;

                    int urun_id = GetUrunIdFromBarkod(brk);
                    // Codes whose GTIN gives no product, a -1 or -2 result, are skipped.
                    if (urun_id <= 0)
                        continue;

                    foreach (var line in _kalemList)
                    {
                        if (line.SatisKalemBilgi.majistral_kalem_id != 0 && line.SatisKalemBilgi.urun_id == urun_id)
                        {
                            var getQrKodInfoTransaction = new GetQrCodeInfoTransaction();
                            var getQrKodInfoRequest = new GetQrKodInfoRequest();
                            getQrKodInfoRequest.OpenCommandExecuter = _iExecuter;
                            // The code object itself is marked active and given the product id, so
                            // the same object is looked up, inserted and attached.
                            kk.aktif = true;
                            kk.urun_id = urun_id;
                            getQrKodInfoRequest.karekod_eleman = kk;
                            getQrKodInfoRequest.Header = new BusinessRequestHeader();

                            var getQrKodInfoResponse = getQrKodInfoTransaction.ExecuteTransaction(getQrKodInfoRequest) as GetQrKodInfoResponse;
                            if (getQrKodInfoResponse != null && getQrKodInfoResponse.IsTransactionSuccess && getQrKodInfoResponse.karekod_eleman != null && getQrKodInfoResponse.karekod_eleman.qr_code_id != 0)
                            {
                                // A line that already has as many codes as units given is passed
                                // over for the next line.
                                if (line.QrCodeList.Count >= line.SatisKalemBilgi.verilen_adet)
                                {
                                    continue;
                                }

                                line.QrCodeList.Add(kk);
                                line.QrCodeIdList.Add(getQrKodInfoResponse.karekod_eleman.qr_code_id);
                                break;
                            }
                            // A code the lookup did not find is inserted through fun_qr_kod_insert
                            // and attached to this line with the returned id.
                            DBHelpers.ParameterBag pb = ParameterHelper.InsertParametersBuilder.Build(kk);
                            try
                            {
                                var insertResultBag = _iExecuter.ExecuteSpReader("fun_qr_kod_insert", pb);
                                if (insertResultBag.HasValue)
                                {
                                    // The new id is read from the first column of the first
                                    // returned row.
                                    int qr_id = Convert.ToInt32(insertResultBag.FirstTable.Rows[0][0]);
                                    line.QrCodeList.Add(kk);
                                    line.QrCodeIdList.Add(qr_id);
                                    break;
                                }
                            }
                            catch (Exception ex)
                            {
                                // After a failed insert the loop moves on to the next matching
                                // line, which repeats the lookup and the insert for the same code.
                                log.Error("[MajistralKarekodlariAl] fun_qr_kod_insert hata oluştu. serinumarasi: " + kk.seri_numarasi + " barkod : " + kk.global_ticaret_numarasi, ex);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Each magistral becomes a header line with product id 10000000 and a negative id from
        /// kalemCounter (-1, -2, ...). Its ingredients become lines pointing to that id through
        /// majistral_kalem_id.
        /// </summary>
        private void MajistralListeAl(rx medulaInfo, SatisFaturaInsertRequest satisReq)
        {
            if (medulaInfo.MajistralListesi != null)
            {
                List<MajistralObject> majistralObjectList = new List<MajistralObject>();
                // kalemCounter starts at 0 on every call, so the first magistral is always -1.
                // These ids live only inside one request and are separate from _urunCounter.
                var kalemCounter = 0;
                foreach (var item in medulaInfo.MajistralListesi)
                {
                    kalemCounter--;

                    MajistralObject majistralKalem = new MajistralObject();

                    ralsarel_tbl_majistral_bilgi majistralBilgi = new ralsarel_tbl_majistral_bilgi();
                    majistralBilgi.adi = item._Adi;
                    majistralBilgi.ambalaj_adet = item.AmbalajAdet.StringToInt();
                    majistralBilgi.ambalaj_boyut = item.AmbalajBoyut;
                    majistralBilgi.ambalaj_turu = item.AmbalajTuru;
                    majistralBilgi.barkod = item._Barkod;
                    majistralBilgi.bolunmus_tozlar = item.BolunmusTozlar;
                    majistralBilgi.bolunmus_tozlar_adet = item.BolunmusTozlarAdet.StringToInt();
                    majistralBilgi.doz1 = item.Doz1.StringToInt();
                    majistralBilgi.doz2 = item.Doz2.StringToInt();
                    majistralBilgi.kullanim = item._Kullanim;
                    majistralBilgi.nobet = item.Nobet.StringToBool();
                    majistralBilgi.periyot = item.Periyot.StringToInt();
                    majistralBilgi.periyot_birimi = item.PeriyotBirimi;
                    majistralBilgi.preparat_turu = item.PreparatTuru;
                    majistralBilgi.rapor = item._Rapor;
                    majistralBilgi.steril = item.Steril.StringToBool();
                    majistralBilgi.tutar = item.Tutar.StringToDecimal();
                    // This value must stay equal to the header line's id set below, because that
                    // equality links the magistral record to its header and ingredient lines.
                    majistralBilgi.satis_kalem_id = kalemCounter;

                    RALSAREL.Common.Objects.Commercial.Bill.SatisFaturaKalemler majistralKalemProcess = new SatisFaturaKalemler();
                    ralsarel_tbl_satis_fatura_kalem satisFaturaKalem = new ralsarel_tbl_satis_fatura_kalem();
                    satisFaturaKalem.urun_id = 10000000;
                    // The header's dose fields come from Doz1 and Doz2 through StringToInt, and
                    // its period fields come from Periyot and PeriyotBirimi. Drug lines read
                    // doz_miktar with StringToDecimal and the period type through Tipler.Periyot.
                    satisFaturaKalem.doz = item.Doz1.StringToInt();
                    satisFaturaKalem.doz_miktar = item.Doz2.StringToInt();
                    satisFaturaKalem.periyot_tip = item.Periyot.StringToInt();
                    satisFaturaKalem.periyot_birim = item.PeriyotBirimi.StringToInt();
                    // A magistral header always counts one unit. AlanPaylastir's unit amounts for
                    // it therefore equal its totals.
                    satisFaturaKalem.verilen_adet = 1;
                    satisFaturaKalem.rapor_kodu = item._Rapor;
                    // The header's gross and every discount-stage gross start at _Tutar, while
                    // majistralBilgi.tutar above comes from Tutar. MajistralHastaPayiTutariHesapla
                    // sums majistralBilgi.tutar.
                    satisFaturaKalem.brut_birim_tutar = item._Tutar.StringToDecimal();
                    satisFaturaKalem.genel_iskonto_sonrasi_toplam_brut_tutar = item._Tutar.StringToDecimal();
                    satisFaturaKalem.satir_iskontolu_brut_tutar = satisFaturaKalem.genel_iskonto_sonrasi_toplam_brut_tutar;
                    satisFaturaKalem.kampanya_iskontolu_brut_tutar = satisFaturaKalem.genel_iskonto_sonrasi_toplam_brut_tutar;
                    satisFaturaKalem.kofre_iskontolu_brut_tutar = satisFaturaKalem.genel_iskonto_sonrasi_toplam_brut_tutar;
                    satisFaturaKalem.kalem_tum_iskontolar_sonrasi_brut_tutar = satisFaturaKalem.genel_iskonto_sonrasi_toplam_brut_tutar;
                    satisFaturaKalem.toplam_iskontosuz_tutar = item._Tutar.StringToDecimal();
                    satisFaturaKalem.secilmis_satis_fiyati = item._Tutar.StringToDecimal();

                    if (item.IlacBilgileri != null && item.IlacBilgileri.Count > 0)
                    {
                        // The header's difference is the sum of each ingredient's difference times
                        // its quantity, for example 2 * 3 + 1 * 4 = 10.
                        satisFaturaKalem.toplam_fark = item.IlacBilgileri.Sum(x => x.FiyatFarki.StringToDecimal() * x.Adet.StringToDecimal());
                    }

                    satisFaturaKalem.id = kalemCounter;
                    majistralKalemProcess.SatisKalemBilgi = satisFaturaKalem;

                    majistralKalemProcess.QrCodeList = new List<ralsarel_tbl_qr_kod>();
                    majistralKalemProcess.QrCodeIdList = new List<int>();

                    // The header is added before its ingredients, so _kalemList holds each
                    // magistral as a header followed by its own ingredient lines.
                    _kalemList.Add(majistralKalemProcess);

                    List<ralsarel_tbl_majistral_hammadde> hammaddeList = new List<ralsarel_tbl_majistral_hammadde>();

                    if (item.HammaddeBilgileri != null && item.HammaddeBilgileri.Count() > 0)
                    {
                        foreach (var hammadde in item.HammaddeBilgileri)
                        {
                            ralsarel_tbl_majistral_hammadde majistralHammadde = new ralsarel_tbl_majistral_hammadde();
                            majistralHammadde.birim = hammadde.Birim;
                            majistralHammadde.hammadde_adi = hammadde.HammaddeAdi;
                            majistralHammadde.miktari = hammadde.Miktari.StringToDouble();

                            hammaddeList.Add(majistralHammadde);
                        }
                    }

                    if (item.IlacBilgileri != null && item.IlacBilgileri.Count() > 0)
                    {
                        foreach (var ivItem in item.IlacBilgileri)
                        {
                            RALSAREL.Common.Objects.Commercial.Bill.SatisFaturaKalemler line = new RALSAREL.Common.Objects.Commercial.Bill.SatisFaturaKalemler();
                            ralsarel_tbl_satis_fatura_kalem ivkalem = new ralsarel_tbl_satis_fatura_kalem();
                            ralsarel_tbl_mustahzar_temel ilac = new ralsarel_tbl_mustahzar_temel();

                            var barkod = onDorteTamamla(ivItem.Barkod);
                            // An ingredient whose barcode is "0" is skipped before any line is
                            // built. A drug pack with that barcode still gets a line with product
                            // id 0.
                            if (barkod == onDorteTamamla("0"))
                                continue;

                            int urunId = GetUrunIdFromBarkod(barkod);

                            ivkalem.majistral_icerik = true;
                            ivkalem.majistral_kalem_id = kalemCounter;

                            // Any result of 0 or below, including the -2 lookup failure, gets a
                            // placeholder id. Unlike on drug lines, no duplicate-product note is
                            // set on the not-matched record.
                            if (urunId > 0)
                            {
                                ivkalem.urun_id = urunId;
                            }
                            else
                            {
                                // The counter is shared with KalemListesiDoldur, so drug and
                                // ingredient placeholders never reuse an id within the instance.
                                _urunCounter--;
                                ivkalem.urun_id = _urunCounter;
                                ilac.urun_id = _urunCounter;
                                ilac.urun_barkod = barkod;
                                ilac.urun_adi = ivItem.Adi;
                            }

                            ivkalem.verilen_adet = ivItem.Adet.StringToInt();

                            // For example, a unit difference of 2 over 3 units gives toplam_fark
                            // 6.
                            ivkalem.toplam_fark = ivItem.FiyatFarki.StrToDecimal() * ivkalem.verilen_adet;
                            // The unit gross includes the price difference. For example, an amount
                            // of 10 with a difference of 2 and 3 units gives 12 per unit and 36 in
                            // total.
                            ivkalem.brut_birim_tutar = ivItem.Tutari.StrToDecimal() + ivItem.FiyatFarki.StrToDecimal();
                            ivkalem.genel_iskonto_sonrasi_toplam_brut_tutar = ivkalem.brut_birim_tutar * ivkalem.verilen_adet;
                            ivkalem.satir_iskontolu_brut_tutar = ivkalem.genel_iskonto_sonrasi_toplam_brut_tutar;
                            ivkalem.kampanya_iskontolu_brut_tutar = ivkalem.genel_iskonto_sonrasi_toplam_brut_tutar;
                            ivkalem.kofre_iskontolu_brut_tutar = ivkalem.genel_iskonto_sonrasi_toplam_brut_tutar;
                            ivkalem.kalem_tum_iskontolar_sonrasi_brut_tutar = ivkalem.genel_iskonto_sonrasi_toplam_brut_tutar;

                            if (urunId > 0)
                            {
                                var urun = UrunlerSelector.UrunById(urunId, null);
                                // The date is read straight from the name-value list.
                                // _recete.ilac_alim_tarihi is not set yet, since
                                // ReceteAlanlariDoldur runs after this method.
                                var fiyatDetay = TariheGoreFiyatDetayGetir(urunId, (medulaInfo.NvList.FirstOrDefault(x => x.Name == "IlacAlimTarihi")?.Value).StringToDate());
                                if (urun != null)
                                {
                                    // VAT is removed at the product's rate on the purchase date,
                                    // for example 36 / 1.18 = 30.51 at 18 %.
                                    decimal net = ivkalem.brut_birim_tutar / (1 + (fiyatDetay.kdv / 100));
                                    // Net amounts here are not rounded, and AlanPaylastir's loop
                                    // skips ingredient lines, so these values stay on the line.
                                    // When the product has no catalogue record, the net fields are
                                    // not set at all.
                                    ivkalem.net_birim_tutar = net;
                                    ivkalem.genel_iskonto_sonrasi_toplam_net_tutar = ivkalem.net_birim_tutar * ivkalem.verilen_adet;
                                    ivkalem.satir_iskontolu_net_tutar = ivkalem.genel_iskonto_sonrasi_toplam_net_tutar;
                                    ivkalem.kampanya_iskontolu_net_tutar = ivkalem.genel_iskonto_sonrasi_toplam_net_tutar;
                                    ivkalem.kofre_iskontolu_net_tutar = ivkalem.genel_iskonto_sonrasi_toplam_net_tutar;
                                    ivkalem.kalem_tum_iskontolar_sonrasi_net_tutar = ivkalem.genel_iskonto_sonrasi_toplam_net_tutar;
                                    ivkalem.satir_iskontolu_brut_tutar = ivkalem.genel_iskonto_sonrasi_toplam_brut_tutar;
                                    ivkalem.kampanya_iskontolu_brut_tutar = ivkalem.genel_iskonto_sonrasi_toplam_brut_tutar;
                                    ivkalem.kofre_iskontolu_brut_tutar = ivkalem.genel_iskonto_sonrasi_toplam_brut_tutar;
                                    ivkalem.kalem_tum_iskontolar_sonrasi_brut_tutar = ivkalem.genel_iskonto_sonrasi_toplam_brut_tutar;
                                    ivkalem.gecerli_kdv_orani = fiyatDetay.kdv;
                                }
                            }

                            // onDorteTamamla turns a null barcode into "". Such an ingredient is
                            // still looked up and may use up a placeholder id, but it adds no line
                            // and no not-matched record here.
                            if (!string.IsNullOrEmpty(barkod))
                            {
                                if (ilac.urun_id < 0)
                                {
                                    _notMatchedList.Add(ilac);
                                }

                                line.SatisKalemBilgi = ivkalem;

                                line.QrCodeList = new List<ralsarel_tbl_qr_kod>();
                                line.QrCodeIdList = new List<int>();

                                _kalemList.Add(line);
                            }
                        }
                    }

                    majistralKalem.MajistralBilgi = majistralBilgi;
                    majistralKalem.MajistralHammaddeList = hammaddeList;

                    majistralObjectList.Add(majistralKalem);
                }

                satisReq.MajistralList = majistralObjectList;
            }
        }

        /// <summary>
        /// Attaches each scanned QR code to every line of the same product. A known code is reused,
        /// otherwise it is inserted. Codes with no product are skipped.
        /// </summary>
        private void KarekodListAl(rx medulaInfo)
        {
            if (medulaInfo.KKList != null && medulaInfo.KKList.Count() > 0)
            {
                foreach (var kk in medulaInfo.KKList)
                {
                    if (!string.IsNullOrEmpty(kk))
                    {
                        // If CodeToQRObject throws, the exception leaves this method and ends the
                        // conversion in ExecuteTransaction's catch. GetUrunIdFromBarkod, by
                        // contrast, logs such errors.
                        var qrModel = QRObjectCreateHelper.CodeToQRObject(kk);
                        var brk = qrModel.global_ticaret_numarasi;
                        brk = onDorteTamamla(brk);

                        if (brk == onDorteTamamla("0"))
                            continue;

                        int urun_id = GetUrunIdFromBarkod(brk);
                        if (urun_id <= 0)
                            continue;
                        qrModel.urun_id = urun_id;
                        foreach (var line in _kalemList)
                        {
                            // Every line with this product gets the code, including magistral
                            // ingredient lines of that product. There is no count check or break
                            // here, as there is in MajistralKarekodlariAl.
                            if (line.SatisKalemBilgi.urun_id == urun_id)
                            {
                                var getQrKodInfoTransaction = new GetQrCodeInfoTransaction();
                                var getQrKodInfoRequest = new GetQrKodInfoRequest();
                                getQrKodInfoRequest.OpenCommandExecuter = _iExecuter;
                                getQrKodInfoRequest.karekod_eleman = qrModel;
                                getQrKodInfoRequest.Header = new BusinessRequestHeader();
                                var getQrKodInfoResponse = getQrKodInfoTransaction.ExecuteTransaction(getQrKodInfoRequest) as GetQrKodInfoResponse;
                                if (getQrKodInfoResponse != null && getQrKodInfoResponse.IsTransactionSuccess && getQrKodInfoResponse.karekod_eleman != null && getQrKodInfoResponse.karekod_eleman.qr_code_id != 0)
                                {
                                    line.QrCodeList.Add(qrModel);
                                    line.QrCodeIdList.Add(getQrKodInfoResponse.karekod_eleman.qr_code_id);
                                }
                                else
                                {
                                    // Only a code that has to be inserted is marked active, while
                                    // a code found by the lookup is attached as parsed. The new id
                                    // is read from the first cell of the insert result.
                                    qrModel.aktif = true;
                                    DBHelpers.ParameterBag pb = ParameterHelper.InsertParametersBuilder.Build(qrModel);
                                    try
                                    {
                                        var insertResultBag = _iExecuter.ExecuteSpReader("fun_qr_kod_insert", pb);
                                        if (insertResultBag.HasValue)
                                        {
                                            int qr_id = Convert.ToInt32(insertResultBag.FirstTable.Rows[0][0]);
                                            line.QrCodeList.Add(qrModel);
                                            line.QrCodeIdList.Add(qr_id);
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        log.Error("[KarekodListAl] fun_qr_kod_insert hata oluştu. serinumarasi: " + qrModel.seri_numarasi + " barkod : " + qrModel.global_ticaret_numarasi, ex);
                                    }
                                }

                            }
                        }
                    }
                }
            }
            else//geriye aktarma yapıyorken e-receteden kk geliyor. MedulÖzel geriye aktardığımız ilaçlar için kk gelmiyor. Medula bizim aktarımızı almıyor. Bu yüzden kk gelmeyen ilaçlar için medula_its_sonlandirma tablosu var. 
            {
                // The codes are rebuilt from stored serial data for this prescription and the
                // method runs once more. The list is non-empty by then, so the recursion stops
                // there.
                try
                {
                    // The stored rows are selected by medulaInfo.receteNo as the caller sent it,
                    // because BilgileriAyarla fills receteNo from the name-value list only later
                    // in ExecuteTransaction.
                    DBHelpers.ParameterBag pb = new DBHelpers.ParameterBag();
                    pb.AddNewParameter("_recete_no", medulaInfo.receteNo);
                    var resultbag = _iExecuter.ExecuteSpReader("fun_medula_its_sonlandirma_select", pb);
                    if (resultbag.HasValue)
                    {
                        List<ralsarel_tbl_medula_karekod_bilgi> karekodBilgiList = MappingHelper.MapMultipleObject<ralsarel_tbl_medula_karekod_bilgi>(resultbag.FirstTable);
                        if (karekodBilgiList != null && karekodBilgiList.Count > 0)
                        {
                            List<string> qrList = new List<string>();
                            foreach (var item in karekodBilgiList)
                            {
                                // Each stored row is turned back into a code string from its
                                // global_ticaret_numarasi, miad, seri_numarasi and parti_numarasi,
                                // so the recursive call can parse it like a scanned code.
                                qrList.Add(QRObjectCreateHelper.QRObjectToCode(new ralsarel_tbl_qr_kod() { global_ticaret_numarasi = item.global_ticaret_numarasi, miad = item.miad, seri_numarasi = item.seri_numarasi, parti_numarasi = item.parti_numarasi }));
                            }
                            if (qrList != null && qrList.Count > 0)
                            {
                                // Replacing KKList on the request also makes ExecuteTransaction
                                // set isKarekodSecildiMi to true later.
                                medulaInfo.KKList = qrList.ToArray();
                                KarekodListAl(medulaInfo);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    log.Error("[KarekodListAl] hata oluştu.", ex);
                }

            }
        }

        /// <summary>
        /// Alanlar hesaplanıyor.Eczane indirimi oranına göre iskonto hesaplanıyor.
        /// Hasta paylı raporlu ve etkin madde kodu muaf etkin kodu içeren ürünlerde örn: cezaevi.
        /// Eczane indirim oranı Eczane iskontosu yapılan raporlu ürünler ve etkin kodu muaf etkin kodu olmayan ürünler kurum paylı oluyor ve eczane iskontosu uygulanmıyor.
        /// Eczane iskontosu Hasta paylı raporlu ve muaf etkin kodu içeren ürünlerde 0 olarak hesaplanıyor.
        /// </summary>
        private void AlanPaylastir(ref MedulaFaturaResponse kalem)
        {
            // The invoice id is found by islem_no, the ReceteNo value with trailing spaces
            // trimmed, without a request header. It is 0 when no invoice exists yet, and it
            // selects the saved lines loaded below.
            int ralsarelId = GetRalsarelId(kalem.SatisRequest.SatisRecete.islem_no, null);
            if (kalem.SatisRequest == null)
                return;

            // The ratio is the share of the prescription total left after the pharmacy discount.
            // For example, a total of 100 with a discount of 5 gives (100 - 5) / 100 = 0.95,
            // rounded to 5 places.
            decimal receteIskontoOrani = (kalem.SatisRequest.SatisRecete.toplam_tutar - kalem.SatisRequest.SatisRecete.ecz_indirim_tutari) / (kalem.SatisRequest.SatisRecete.toplam_tutar);
            // The division above throws DivideByZeroException when toplam_tutar is 0, for example
            // when Medula sent no ToplamTutar, and this ends the conversion through
            // ExecuteTransaction's catch. Rounding to 5 places turns, for example, 0.9533333 into
            // 0.95333.
            receteIskontoOrani = RoundHelper.RoundToDecimal(receteIskontoOrani, 5);
            log.Debug($"[ConvertMedulaInfoToSatisTransaction]receteIskontoOrani : {receteIskontoOrani}");

            // Every line's product id, including magistral headers and negative placeholders, is
            // sent in one catalogue query. The exempt lists below are built only from the rows it
            // returns.
            var kalemIdList = kalem.SatisRequest.SatisKalemler.Select(x => x.SatisKalemBilgi.urun_id);
            List<ralsarel_view_mustahzar_static_data> dataList = UrunlerSelector.UrunListByIdList(kalemIdList?.ToList(), null)?.ToList();

            // Both exempt lists are null when the catalogue query returns null.
            var muafEtkinKodUrunIdList = dataList?.Where(x => HastaPayiMuafSgkEtkinKodList.Contains(x.sgketkinkod)).Select(x => x.urun_id).ToList();
            var katilimPayiMuafUrunIdList = dataList?.Where(x => !string.IsNullOrWhiteSpace(x.atc) && HastaPayiMuafAtcList.Any(atc => x.atc.StartsWith(atc))).Select(x => x.urun_id).ToList();

            decimal kalemToplamTutar = kalem.SatisRequest.SatisKalemler.Sum(ex => ex.SatisKalemBilgi.secilmis_satis_fiyati * ex.SatisKalemBilgi.verilen_adet);

            log.Debug($"[ConvertMedulaInfoToSatisTransaction] KalemToplamTutar : {kalemToplamTutar}");

            // Only lines that pay a patient share count here. These are lines with no report, not
            // part of a magistral, and not exempt by SGK active-ingredient code or ATC prefix,
            // plus any line whose report code is in MedulaHastaPayliRaporlar. If either exempt
            // list is null, the first group adds nothing.
            decimal raporsuzToplamTutar = kalem.SatisRequest.SatisKalemler.Where(ex => (!ex.SatisKalemBilgi.raporlu
            && !ex.SatisKalemBilgi.majistral_icerik
                && (muafEtkinKodUrunIdList != null && !muafEtkinKodUrunIdList.Contains(ex.SatisKalemBilgi.urun_id))
                && (katilimPayiMuafUrunIdList != null && !katilimPayiMuafUrunIdList.Contains(ex.SatisKalemBilgi.urun_id)))
                || MedulaHastaPayliRaporlar.Contains(ex.SatisKalemBilgi.rapor_kodu))
                .Sum(ex => ex.SatisKalemBilgi.secilmis_satis_fiyati * ex.SatisKalemBilgi.verilen_adet);

            log.Debug($"[ConvertMedulaInfoToSatisTransaction]raporsuzToplamTutar : {raporsuzToplamTutar}");
            decimal katilimOrani;
            // The prescription's patient share is the IlKatPayiTutari amount, which
            // ReceteAlanlariDoldur stored in hasta_katilim_payi.
            decimal hastaPayiTutari = kalem.SatisRequest.SatisRecete.hasta_katilim_payi;

            log.Debug($"[ConvertMedulaInfoToSatisTransaction]toplamHastaKatilimPayiTutari : {hastaPayiTutari}");

            // When the pharmacy discount equals the base, for example a base of 5 with a discount
            // of 5, the division below is by zero. It throws and ends the conversion in
            // ExecuteTransaction's catch.
            if (raporsuzToplamTutar != 0)
            {
                decimal indirimliRaporsuzTutar = raporsuzToplamTutar - kalem.SatisRequest.SatisRecete.ecz_indirim_tutari;//indirimlendi raporlu olmayan ürünlerden medula_iskonto kadar alanmıyacak
                log.Debug($"[ConvertMedulaInfoToSatisTransaction]indirimliRaporsuzTutar : {indirimliRaporsuzTutar}");
                // The patient share is spread over the discounted total of the lines that pay it.
                // For example, a patient share of 20 over 105 - 5 = 100 gives 0.2, which becomes
                // 20 after the multiplication below.
                katilimOrani = RoundHelper.RoundToDecimal(hastaPayiTutari / indirimliRaporsuzTutar, 7);
                log.Debug($"[ConvertMedulaInfoToSatisTransaction]katilimOrani : {katilimOrani}");
                katilimOrani *= 100;
            }
            else
            {
                // If no line carries a patient share, the rate stays 0, so every line below gets a
                // patient share of 0.
                katilimOrani = 0;
            }
            // Collects the discount and difference sums of earlier saved lines that had a pharmacy
            // difference. The total is applied once after the loop.
            decimal eczaneIndirimTutari = 0;
            var satisKalemService = new SatisFaturaKalemSelectByFaturaIdTransaction();
            var kalemRequest = new SatisFaturaKalemGetByFaturaIdRequest { SatisFaturaId = ralsarelId };
            // The saved lines of the invoice found above are read once, and each line looks up its
            // counterpart in this list by product id.
            var oldKalemList = (satisKalemService.ExecuteTransaction(kalemRequest)) as SatisFaturaKalemGetByFaturaIdResponse;

            for (int i = 0; i < kalem.SatisRequest.SatisKalemler.Count; i++)
            {
                int kalemUrunId;

                try
                {
                    // A null exempt list makes the Contains calls in this debug message throw. The
                    // catch turns that into a log entry, so the line is still processed.
                    var debugKalem = kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi;
                    Logger.Debug($"UrunId : {debugKalem.urun_id} " +
                        $"Raporlu : {debugKalem.raporlu} " +
                        $"MajistralIcerik : {debugKalem.majistral_icerik}, " +
                        $"RaporKodu : " + debugKalem.rapor_kodu + ", " +
                        $"Seçilmiş Satis Fiyatı : {debugKalem.secilmis_satis_fiyati}," +
                        $"Verilen Adet : {debugKalem.verilen_adet}," +
                        $"Muaf Etkin Kod İçeriyor mu : {muafEtkinKodUrunIdList.Contains(debugKalem.urun_id)}" +
                        $"Katılım Payı Muaf Kalem İçeriyor mu : {katilimPayiMuafUrunIdList.Contains(debugKalem.urun_id)}" +
                        $"Medula Hasta Paylı Raporu olan Kalem içeriyor mu : {MedulaHastaPayliRaporlar.Contains(debugKalem.rapor_kodu)}");
                }
                catch (Exception ex)
                {
                    log.Error("[ConvertMedulaInfoToSatisTransaction] AlanPaylastir metodunda kalem idler çekilirken bir hata oluştu.", ex);
                }
                // Magistral ingredient lines are skipped. Their share is counted through the
                // magistral header line in MajistralHastaPayiTutariHesapla.
                if (kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.majistral_icerik)
                    continue;
                kalemUrunId = kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.urun_id;
                // mTemel is the catalogue record for the line's product. When it is null, cost, kk
                // discount, public price and VAT rate keep the values the line already had.
                var mTemel = UrunlerSelector.UrunById(kalemUrunId, null);
                // A line already saved under the same invoice, matched by product id, keeps its
                // earlier unit cost and report number.
                var kalemValue = oldKalemList.SatisFaturaKalemler?.FirstOrDefault(x => x.urun_id == kalemUrunId);
                if (mTemel != null)
                {
                    // The VAT rate comes from the price record valid on the invoice date, which
                    // ExecuteTransaction set to the purchase date.
                    var fiyatDetay = TariheGoreFiyatDetayGetir(mTemel.urun_id, kalem.SatisRequest.SatisFaturaBilgi.satis_tarih);
                    if (kalemValue != null)
                        kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.donemsel_birim_maliyet = kalemValue.SatisKalemBilgi.donemsel_birim_maliyet;
                    else
                    {
                        // Without an earlier line, the unit cost comes from the profit-subject
                        // cost if there is one. Otherwise it is the wholesale price less the kk
                        // discount, for example 100 * (100 - 10) / 100 = 90.00, and otherwise the
                        // plain wholesale price.
                        if (mTemel.karliliga_tabi_birim_maliyet > 0)
                            kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.donemsel_birim_maliyet = mTemel.karliliga_tabi_birim_maliyet;
                        else if (mTemel.kk_iskontosu > 0)
                            kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.donemsel_birim_maliyet =
                                RoundHelper.RoundToDecimal(mTemel.depocu_fiyat * ((100 - mTemel.kk_iskontosu) / 100), 2);
                        else
                            kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.donemsel_birim_maliyet = mTemel.depocu_fiyat;
                    }

                    var raporKodu = kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.rapor_kodu;
                    var raporNo = kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.rapor_no;
                    // A reported line with no report number takes the number from the saved line
                    // of the same product, when there is one.
                    if (!string.IsNullOrEmpty(raporKodu) && string.IsNullOrEmpty(raporNo) && kalemValue != null)
                    {
                        kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.rapor_no = kalemValue.SatisKalemBilgi.rapor_no;
                    }
                    // The kk discount rate is stored as a percentage, and kki_tutar below turns it
                    // into an amount over all units.
                    kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.kki_oran = mTemel.kk_iskontosu;
                    // For example, a wholesale price of 100 with a 10 % kk discount and 2 units
                    // gives 100 * 0.10 * 2 = 20.00.
                    kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.kki_tutar =
                        RoundHelper.RoundToDecimal(mTemel.depocu_fiyat *
                        (mTemel.kk_iskontosu / 100) *
                        kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.verilen_adet, 2);
                    kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.urun_gecerli_psf_fiyat = mTemel.eczane_fiyat;
                    kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.gecerli_kdv_orani = fiyatDetay.kdv;
                }

                // For example, a selected price of 25 and 2 units give an undiscounted amount of
                // 50.
                kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.toplam_iskontosuz_tutar =
                    kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.secilmis_satis_fiyati *
                    kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.verilen_adet;

                // birim_fark holds the unit official price difference from BirimResmiFiyatFarki,
                // and it also feeds the public price set further down.
                kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.birim_fark =
                      kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.BirimResmiFiyatFarki();

                // The gross amount is first set to the undiscounted amount plus the price
                // difference. Every gross and net field at each discount stage is given the same
                // value, because no line or campaign discount applies here.
                kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.genel_iskonto_sonrasi_toplam_brut_tutar =
                    kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.toplam_fark +
                    kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.toplam_iskontosuz_tutar;

                kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.satir_iskontolu_brut_tutar =
                    kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.genel_iskonto_sonrasi_toplam_brut_tutar;
                kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.kampanya_iskontolu_brut_tutar =
                    kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.genel_iskonto_sonrasi_toplam_brut_tutar;
                kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.kofre_iskontolu_brut_tutar =
                    kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.genel_iskonto_sonrasi_toplam_brut_tutar;
                kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.kalem_tum_iskontolar_sonrasi_brut_tutar =
                    kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.genel_iskonto_sonrasi_toplam_brut_tutar;

                // The net amount is the gross with VAT removed. For example, 118 at 18 % VAT gives
                // 118 / 1.18 = 100.00.
                kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.genel_iskonto_sonrasi_toplam_net_tutar =
                    RoundHelper.RoundToDecimal(kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.genel_iskonto_sonrasi_toplam_brut_tutar /
                    ((100 + kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.gecerli_kdv_orani) / 100), 2);
                kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.satir_iskontolu_net_tutar =
                    kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.genel_iskonto_sonrasi_toplam_net_tutar;
                kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.kampanya_iskontolu_net_tutar =
                   kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.genel_iskonto_sonrasi_toplam_net_tutar;
                kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.kofre_iskontolu_net_tutar =
                    kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.genel_iskonto_sonrasi_toplam_net_tutar;
                kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.kalem_tum_iskontolar_sonrasi_net_tutar =
                    kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.genel_iskonto_sonrasi_toplam_net_tutar;

                // Only the part without the price difference is discounted; the difference is
                // added back in full. For example, a gross of 110 with a difference of 10 at a
                // ratio of 0.95 gives 100 * 0.95 + 10 = 105.
                kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.genel_iskonto_sonrasi_toplam_brut_tutar = (kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.genel_iskonto_sonrasi_toplam_brut_tutar - kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.toplam_fark) * receteIskontoOrani + kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.toplam_fark;
                kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.satir_iskontolu_brut_tutar = kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.genel_iskonto_sonrasi_toplam_brut_tutar;
                kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.kampanya_iskontolu_brut_tutar = kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.genel_iskonto_sonrasi_toplam_brut_tutar;
                kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.kofre_iskontolu_brut_tutar = kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.genel_iskonto_sonrasi_toplam_brut_tutar;
                kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.kalem_tum_iskontolar_sonrasi_brut_tutar = kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.genel_iskonto_sonrasi_toplam_brut_tutar;

                // The net is recomputed from the discounted gross in the same way. For example,
                // 105 at 5 % VAT gives 105 / 1.05 = 100.00.
                kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.genel_iskonto_sonrasi_toplam_net_tutar = RoundHelper.RoundToDecimal(kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.genel_iskonto_sonrasi_toplam_brut_tutar / ((100 + kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.gecerli_kdv_orani) / 100), 2);
                kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.satir_iskontolu_net_tutar = kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.genel_iskonto_sonrasi_toplam_net_tutar;
                kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.kampanya_iskontolu_net_tutar = kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.genel_iskonto_sonrasi_toplam_net_tutar;
                kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.kofre_iskontolu_net_tutar = kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.genel_iskonto_sonrasi_toplam_net_tutar;
                kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.kalem_tum_iskontolar_sonrasi_net_tutar = kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.genel_iskonto_sonrasi_toplam_net_tutar;

                // For example, a selected price of 25 with a unit difference of 5 gives a public
                // price of 30.
                kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.urun_gecerli_kamu_fiyat = kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.secilmis_satis_fiyati + kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.birim_fark;

                // A line with a report that is not in the patient-share report list is paid
                // entirely by the institution. It gets payment choice 4 and a 100 % institution
                // share.
                if (kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.raporlu && !MedulaHastaPayliRaporlar.Contains(kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.rapor_kodu))
                {
                    kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.receteli_satis_odeme_secimi = 4;
                    kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.hasta_payi_tutar = 0; // raporlularda kalemdeki hasta payi tutari sifir
                    kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.hasta_payi_oran = 0;
                    kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.kurum_payi_tutar = kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.toplam_iskontosuz_tutar;
                    kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.kurum_payi_oran = 100;
                    kalem.SatisRequest.SatisFaturaBilgi.hasta_payi += 0;

                    log.Debug("[ConvertMedulaInfoToSatisTransaction]raporlu kalemin rapor kodu: " + kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.rapor_kodu);
                    log.Debug($"[ConvertMedulaInfoToSatisTransaction]raporlu kalemin hastaPayiTutari : {kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.hasta_payi_tutar}");

                }
                else
                {
                    // The line's patient share is its undiscounted amount times the rate times the
                    // prescription discount ratio. For example, 50 * 0.20 * 0.95 = 9.50.
                    decimal kalemHastaPayiTutari = RoundHelper.RoundToDecimal(kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.toplam_iskontosuz_tutar * (katilimOrani / 100) * receteIskontoOrani, 2);

                    log.Debug($"[ConvertMedulaInfoToSatisTransaction]receteIskontoOrani : {receteIskontoOrani}");
                    log.Debug($"[ConvertMedulaInfoToSatisTransaction]toplam_iskontosuz_tutar : {kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.toplam_iskontosuz_tutar}");

                    // Product id 10000000 marks a magistral header line, as set in
                    // MajistralListeAl.
                    if (kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.urun_id == 10000000)  // Majistral
                        kalemHastaPayiTutari = MajistralHastaPayiTutariHesapla(kalem.SatisRequest, receteIskontoOrani, katilimOrani, kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi);
                    //EtkinMaddeKodu ve etkinlik kodu muaf ise
                    else if (!string.IsNullOrEmpty(mTemel?.sgketkinkod) && HastaPayiMuafSgkEtkinKodList.Contains(mTemel.sgketkinkod))
                        kalemHastaPayiTutari = 0;
                    else if (!string.IsNullOrWhiteSpace(mTemel?.atc) && HastaPayiMuafAtcList.Any(atc => mTemel.atc.StartsWith(atc)))
                        kalemHastaPayiTutari = 0;

                    // Every line in this branch gets payment choice 2, including a magistral
                    // header or an exempt line whose share was set to 0 above. The exemption
                    // checks above read the catalogue record directly, so they apply even when the
                    // exempt lists are null.
                    kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.receteli_satis_odeme_secimi = 2;
                    kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.hasta_payi_tutar = kalemHastaPayiTutari;
                    log.Debug($"[ConvertMedulaInfoToSatisTransaction]hastaPayiTutari : {kalemHastaPayiTutari},urun_id {kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.urun_id} ");
                    kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.hasta_payi_oran = katilimOrani;
                    // For example, a rate of 20 gives a patient rate of 20 and an institution rate
                    // of 80, even on a line whose share amount was made 0.
                    kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.kurum_payi_oran = 100 - katilimOrani;
                    // The institution share is whatever remains after the patient share, so the
                    // two always add up to the undiscounted amount.
                    kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.kurum_payi_tutar = RoundHelper.RoundToDecimal(kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.toplam_iskontosuz_tutar - kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.hasta_payi_tutar, 2);
                }
                kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.genel_iskonto_sonrasi_toplam_brut_tutar = kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.genel_iskonto_sonrasi_toplam_brut_tutar;
                kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.genel_iskonto_sonrasi_toplam_net_tutar = kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.genel_iskonto_sonrasi_toplam_net_tutar;
                kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.satir_iskontolu_brut_tutar = kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.genel_iskonto_sonrasi_toplam_brut_tutar;
                kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.kampanya_iskontolu_brut_tutar = kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.genel_iskonto_sonrasi_toplam_brut_tutar;
                kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.kofre_iskontolu_brut_tutar = kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.genel_iskonto_sonrasi_toplam_brut_tutar;
                kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.kalem_tum_iskontolar_sonrasi_brut_tutar = kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.genel_iskonto_sonrasi_toplam_brut_tutar;
                kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.satir_iskontolu_net_tutar = kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.genel_iskonto_sonrasi_toplam_net_tutar;
                kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.kampanya_iskontolu_net_tutar = kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.genel_iskonto_sonrasi_toplam_net_tutar;
                kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.kofre_iskontolu_net_tutar = kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.genel_iskonto_sonrasi_toplam_net_tutar;
                kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.kalem_tum_iskontolar_sonrasi_net_tutar = kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.genel_iskonto_sonrasi_toplam_net_tutar;

                // The unit amounts are derived back from the totals, so they depend on
                // verilen_adet being non-zero.
                kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.brut_birim_tutar = RoundHelper.RoundToDecimal(kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.genel_iskonto_sonrasi_toplam_brut_tutar / kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.verilen_adet, 2);
                // For example, a discounted gross of 105 and a net of 100 over 2 units give unit
                // amounts of 52.50 and 50.00.
                kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.net_birim_tutar = RoundHelper.RoundToDecimal(kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.genel_iskonto_sonrasi_toplam_net_tutar / kalem.SatisRequest.SatisKalemler[i].SatisKalemBilgi.verilen_adet, 2);

                if (kalemValue != null)
                {
                    // Earlier lines that carried a pharmacy difference add their discount and
                    // difference to the amount passed to EczaneFarkinaSatisIndirimUygula.
                    if (kalemValue.SatisKalemBilgi.eczane_farki > 0)
                        eczaneIndirimTutari += kalemValue.ToplamKalemIskontoTutar
                            + kalemValue.SatisKalemBilgi.toplam_fark;
                }

            }
            if (eczaneIndirimTutari > 0)
            {
                // The collected amount is applied once to the whole request, after every line has
                // its final amounts.
                kalem.SatisRequest.EczaneFarkinaSatisIndirimUygula(eczaneIndirimTutari);
            }
            // The invoice-level patient share is the Medula total, not the sum of the line shares,
            // so a rounding difference between the two stays.
            kalem.SatisRequest.SatisFaturaBilgi.hasta_payi = RoundHelper.RoundToDecimal(kalem.SatisRequest.SatisRecete.hasta_katilim_payi, 2);
            // The net total sums every line, including magistral ingredient lines, whose nets were
            // set in MajistralListeAl because the loop above skips them.
            var netTutar = kalem.SatisRequest.SatisKalemler.Sum(x => x.SatisKalemBilgi.genel_iskonto_sonrasi_toplam_net_tutar);
            // The invoice gross is the prescription total plus the price difference, less the
            // pharmacy discount. The VAT is that gross minus the summed line nets.
            kalem.SatisRequest.SatisFaturaBilgi.toplam_brut_fiyat = kalem.SatisRequest.SatisRecete.toplam_tutar + kalem.SatisRequest.SatisRecete.fiyat_farki;
            kalem.SatisRequest.SatisFaturaBilgi.iskontosuz_tutar = kalem.SatisRequest.SatisRecete.toplam_tutar + kalem.SatisRequest.SatisRecete.fiyat_farki;
            kalem.SatisRequest.SatisFaturaBilgi.toplam_net_fiyat = netTutar;
            kalem.SatisRequest.SatisFaturaBilgi.toplam_brut_fiyat -= kalem.SatisRequest.SatisRecete.ecz_indirim_tutari;
            // For example, a total of 100, a difference of 15 and a discount of 5 give a gross of
            // 110 and an undiscounted amount of 115. With line nets summing to 100, the VAT is 10.
            kalem.SatisRequest.SatisFaturaBilgi.kdv_tutar = kalem.SatisRequest.SatisFaturaBilgi.toplam_brut_fiyat - kalem.SatisRequest.SatisFaturaBilgi.toplam_net_fiyat;
            kalem.SatisRequest.SatisFaturaBilgi.toplam_fark = kalem.SatisRequest.SatisRecete.fiyat_farki;
        }

        /// <summary>
        /// Returns the product's price record valid on the given date. Its kdv is used as the VAT
        /// rate.
        /// </summary>
        private ralsarel_tbl_urun_fiyat TariheGoreFiyatDetayGetir(int urunId, DateTime fiyatTarihi)
        {
            var request = new ProductPriceRequest();
            request.UrunId = urunId;
            request.FiyatTarih = fiyatTarihi;
            var priceDetailsTransaction = new RALSAREL.Business.Transactions.Commercial.Bill.ProductPrice.ProductPriceSelectTransaction();
            var priceDetailsResponse = priceDetailsTransaction.ExecuteTransaction(request) as ObjectSelectByIdResponse;
            return priceDetailsResponse.SelectedByIdItem as ralsarel_tbl_urun_fiyat;
        }
        /// <summary>
        /// Returns a magistral header line's patient share. For example, a magistral with tutar
        /// 100, ingredient lines grossing 12 * 3 = 36, a rate of 20 and a ratio of 0.95 give 36 *
        /// 0.20 * 0.95 = 6.84 for the ingredients. The rest gives (100 - 36) * 0.20 * 0.95 = 12.16,
        /// so the share is 19.00 in all. The ingredients' gross includes their price difference, as
        /// MajistralListeAl set it.
        /// </summary>
        private decimal MajistralHastaPayiTutariHesapla(SatisFaturaInsertRequest satisRequest, decimal receteIskontoOrani, decimal katilimOrani, ralsarel_tbl_satis_fatura_kalem satisKalemBilgi)
        {
            // The header line's id equals the magistral's negative kalemCounter, which is how its
            // MajistralBilgi and its ingredient lines are found.
            decimal toplamMajistralTutar = satisRequest.MajistralList.Where(x => x.MajistralBilgi.satis_kalem_id == satisKalemBilgi.id)?.Sum(x => x.MajistralBilgi.tutar) ?? 0;
            // The ingredient lines' amounts are taken out of the magistral total before the normal
            // share is applied. The ingredient shares are added separately below.
            decimal raporluHammaddelerTutari = satisRequest.SatisKalemler.Where(ex => ex.SatisKalemBilgi.majistral_kalem_id == satisKalemBilgi.id && ex.SatisKalemBilgi.majistral_icerik)?.Sum(ex => ex.SatisKalemBilgi.brut_birim_tutar * ex.SatisKalemBilgi.verilen_adet) ?? 0;
            // Only this magistral's lines count here; a line elsewhere in the request with a report
            // code in MedulaHastaPayliRaporlar pays its own share in AlanPaylastir.
            decimal raporluMajitsralTutari = satisRequest.SatisKalemler.Where(ex => ex.SatisKalemBilgi.majistral_kalem_id == satisKalemBilgi.id && (ex.SatisKalemBilgi.majistral_icerik || MedulaHastaPayliRaporlar.Contains(ex.SatisKalemBilgi.rapor_kodu))).Sum(ex => RoundHelper.RoundToDecimal(ex.SatisKalemBilgi.brut_birim_tutar * ex.SatisKalemBilgi.verilen_adet * ((katilimOrani / 100) * receteIskontoOrani), 2));
            decimal normalMajistralTutar = RoundHelper.RoundToDecimal((toplamMajistralTutar - raporluHammaddelerTutari) * (katilimOrani / 100) * receteIskontoOrani, 2);
            return raporluMajitsralTutari + normalMajistralTutar;
        }
        /// <summary>
        /// Copies the owner's name, TCKN and phones onto the stored patient. A new mobile number
        /// that differs from the stored one goes to the second slot. The institution goes to the
        /// first empty slot, or to slot 3 if all are taken.
        /// </summary>
        private void HastaGuncelle(MedulaFaturaResponse mResponse, string tckn, ralsarel_tbl_cari_hasta receteSahibi)
        {
            PatientCurrentSelectByIdTransaction t = new PatientCurrentSelectByIdTransaction();
            ObjectSelectByIdRequest request = new ObjectSelectByIdRequest();
            request.OpenCommandExecuter = _iExecuter;
            // The patient is read by the prescription's hasta_id, which is the owner's id resolved
            // in ExecuteTransaction, not the receiver's.
            request.id = mResponse.SatisRequest.SatisRecete.hasta_id;
            var response = t.ExecuteTransaction(request) as ObjectSelectByIdResponse;
            if (response == null)
            {
                return;
            }
            var hasta = response.SelectedByIdItem as ralsarel_tbl_cari_hasta;
            if (hasta == null)
            {
                return;
            }
            // Name and surname are always overwritten, even with null when the name-value list had
            // no owner name. The TCKN is replaced only by a non-empty value.
            hasta.adi = receteSahibi.adi;
            hasta.soyadi = receteSahibi.soyadi;
            if (!string.IsNullOrEmpty(receteSahibi.tckn))
            {
                hasta.tckn = receteSahibi.tckn;
            }
            // The second numbers are written first, so an incoming gsm1 that differs from a stored
            // one replaces the gsm2 just written. For example, a stored gsm1 A with an incoming
            // gsm1 B and gsm2 C ends as gsm1 A and gsm2 B.
            if (!string.IsNullOrEmpty(receteSahibi.gsm2))
            {
                hasta.gsm2 = receteSahibi.gsm2;
            }
            if (!string.IsNullOrEmpty(receteSahibi.tel2))
            {
                hasta.tel2 = receteSahibi.tel2;
            }
            if (!string.IsNullOrEmpty(receteSahibi.gsm1))
            {
                if (!string.IsNullOrEmpty(hasta.gsm1) && hasta.gsm1 != receteSahibi.gsm1)
                {
                    hasta.gsm2 = receteSahibi.gsm1;
                }
                else
                {
                    hasta.gsm1 = receteSahibi.gsm1;
                }
            }
            // A landline equal to the stored one changes nothing. A different one fills tel1 when
            // it is empty and otherwise replaces tel2, including a tel2 just written above.
            if (!string.IsNullOrEmpty(receteSahibi.tel1) && hasta.tel1 != receteSahibi.tel1)
            {
                if (!string.IsNullOrEmpty(hasta.tel1))
                {
                    hasta.tel2 = receteSahibi.tel1;
                }
                else
                {
                    hasta.tel1 = receteSahibi.tel1;
                }
            }
            // Slots are compared with the prescription's kurum_id in order, so an institution
            // already in a slot is not added again. A kurum_id of 0 matches a slot holding 0,
            // which then only gets its discount group.
            bool isSameInst = false;
            // A slot already holding this institution only gets its discount group refreshed.
            if (hasta.kurum1 == mResponse.SatisRequest.SatisRecete.kurum_id)
            {
                hasta.kurum1_iskonto_grup = mResponse.SatisRequest.SatisRecete.kurum_indirim_id;
                isSameInst = true;
            }
            else if (hasta.kurum2 == mResponse.SatisRequest.SatisRecete.kurum_id)
            {
                hasta.kurum2_iskonto_grup = mResponse.SatisRequest.SatisRecete.kurum_indirim_id;
                isSameInst = true;
            }
            else if (hasta.kurum3 == mResponse.SatisRequest.SatisRecete.kurum_id)
            {
                hasta.kurum3_iskonto_grup = mResponse.SatisRequest.SatisRecete.kurum_indirim_id;
                isSameInst = true;
            }
            if (!isSameInst)
            {
                // Both 0 and -1 count as an empty slot, and the first empty slot takes the
                // institution and its discount group.
                if (hasta.kurum1 == 0 || hasta.kurum1 == -1)
                {
                    hasta.kurum1 = mResponse.SatisRequest.SatisRecete.kurum_id;
                    hasta.kurum1_iskonto_grup = mResponse.SatisRequest.SatisRecete.kurum_indirim_id;
                    // A 10-digit TCKN is also stored as the registry number of the slot.
                    if (!string.IsNullOrEmpty(tckn) && tckn.Length == 10)
                    {
                        hasta.kurum_1_sicil_no = tckn;
                    }
                }
                else if (hasta.kurum2 == 0 || hasta.kurum2 == -1)
                {
                    hasta.kurum2 = mResponse.SatisRequest.SatisRecete.kurum_id;
                    hasta.kurum2_iskonto_grup = mResponse.SatisRequest.SatisRecete.kurum_indirim_id;
                    if (!string.IsNullOrEmpty(tckn) && tckn.Length == 10)
                    {
                        hasta.kurum_2_sicil_no = tckn;
                    }
                }
                else
                {
                    hasta.kurum3 = mResponse.SatisRequest.SatisRecete.kurum_id;
                    hasta.kurum3_iskonto_grup = mResponse.SatisRequest.SatisRecete.kurum_indirim_id;
                    if (!string.IsNullOrEmpty(tckn) && tckn.Length == 10)
                    {
                        hasta.kurum_3_sicil_no = tckn;
                    }
                }
            }
            var _request = new ObjectUpdateRequest();
            _request.UpdateItem = hasta;
            _request.OpenCommandExecuter = _iExecuter;
            // The update uses the shared executer, and its response is not read.
            new PatientCurrentUpdateTransaction().ExecuteTransaction(_request);
        }
        /// <summary>
        /// If the diagnosis group is missing, only the group is created and the patient is not
        /// linked to it during this call. An existing group is linked to the patient.
        /// </summary>
        private void CheckAndMatchPatientGroup(int hastaId, string tani)
        {
            #region Diagnostic - Problem Matching
            int problemGroupId = 0;
            //burada hasta teshis grubu var mı kontrol edilecek
            HastaTeshisGrupSelectByNameTransaction transaction = new HastaTeshisGrupSelectByNameTransaction();
            var request = new HastaTeshisGrupSelectByNameRequest();
            // The group is looked up by name, using the report's diagnosis text. A failed or null
            // response leaves problemGroupId at 0 and leads to the insert branch.
            request.grup_ismi = tani;
            request.OpenCommandExecuter = _iExecuter;
            var response = transaction.ExecuteTransaction(request) as HastaTeshisGrupSelectByNameResponse;
            if (response != null && response.IsTransactionSuccess)
            {
                problemGroupId = response.grup.id;
            }

            if (problemGroupId == 0)
            {
                //Önce hasta teshis grubu kaydı yapılsın.
                HastaTeshisGrupInsertTransaction insertGroup = new HastaTeshisGrupInsertTransaction();
                var insertRequest = new ObjectInsertRequest();
                insertRequest.OpenCommandExecuter = _iExecuter;
                var insertGroupObject = new RALSAREL.Common.Objects.DataBaseTypes.ralsarel_tbl_hasta_teshis_grup
                {
                    grup_ismi = tani,
                    grup_kodu = "",
                    id = 0
                };
                insertRequest.InsertItem = insertGroupObject;
                insertGroup.ExecuteTransaction(insertRequest);
            }
            else
            {
                HastaTeshisGrupEslestirmeInsertTransaction insertTransaction = new HastaTeshisGrupEslestirmeInsertTransaction();
                var insertRequest = new ObjectInsertRequest();
                insertRequest.OpenCommandExecuter = _iExecuter;
                var eslestirme = new RALSAREL.Common.Objects.DataBaseTypes.ralsarel_tbl_hasta_teshis_grup_eslestirme
                {
                    eklenme_tarihi = DateTime.Now,
                    hasta_id = hastaId,
                    teshis_grup_id = problemGroupId
                };
                List<RALSAREL.Common.Objects.DataBaseTypes.ralsarel_tbl_hasta_teshis_grup_eslestirme> list = new List<RALSAREL.Common.Objects.DataBaseTypes.ralsarel_tbl_hasta_teshis_grup_eslestirme>();
                list.Add(eslestirme);
                // The link is sent as a one-element array, dated with the current time.
                insertRequest.InsertItem = list.ToArray();
                insertTransaction.ExecuteTransaction(insertRequest);
            }
            #endregion
        }
        /// <summary>
        /// Levenshtein edit distance, for example "KURUM" and "KURUN" give 1.
        /// </summary>
        private int Compute(string s, string t)
        {
            var n = s.Length;
            var m = t.Length;
            var d = new int[n + 1, m + 1];

            if (n == 0)
            {
                return m;
            }
            if (m == 0)
            {
                return n;
            }
            // Row 0 and column 0 hold the cost of building a prefix from nothing, so d[i, 0] = i
            // and d[0, j] = j. The assignment sits in each loop's increment.
            for (var i = 0; i <= n; d[i, 0] = i++) { }
            for (var j = 0; j <= m; d[0, j] = j++) { }
            for (var i = 1; i <= n; i++)
            {
                for (var j = 1; j <= m; j++)
                {
                    // The cost is 0 for equal characters and 1 otherwise. The comparison is
                    // case-sensitive, so callers that want case-insensitive matching must bring
                    // both strings to one case first.
                    var cost = (t[j - 1] == s[i - 1]) ? 0 : 1;

                    // Each cell takes the cheapest of deleting, inserting or substituting. For
                    // "KURUM" and "KURUN" the diagonal stays 0 through "KURU", and the last pair
                    // adds 1.
                    d[i, j] = Math.Min(
                                       Math.Min(d[i - 1, j] + 1, d[i, j - 1] + 1),
                                       d[i - 1, j - 1] + cost);
                }
            }
            return d[n, m];
        }
        /// <summary>
        /// Pairs each word of the longer phrase with its closest word in the other, resolving
        /// clashes by giving the word to the closer one and restarting. The value 1000 marks a pair
        /// that is taken. The ratios are exact-match counts over the shorter and longer word
        /// counts, times 100.
        /// </summary>
        private void GetSimilarityRatio(string fullString1, string fullString2, out double wordsRatio, out double realWordsRatio)
        {
            double totalLength = 0;
            var fullString1Words = fullString1.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            var fullString2Words = fullString2.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            // The arrays are swapped so that fullString1Words is never shorter. The ratios below
            // divide by the shorter and the longer word count in that order.
            if (fullString1Words.Length < fullString2Words.Length)
            {
                var temp = fullString2Words;
                fullString2Words = fullString1Words;
                fullString1Words = temp;
            }
            if (fullString2Words.Length == 0)
            {
                wordsRatio = realWordsRatio = 0;
                return;
            }
            // Every cell starts at 1000 and every index at -1, and the loop below then overwrites
            // each cell with a real distance.
            var distances = new int[fullString1Words.Length, fullString2Words.Length];
            var distanceMinIndexes = new int[fullString1Words.Length];

            for (var i = 0; i < fullString1Words.Length; i++)
            {
                for (var j = 0; j < fullString2Words.Length; j++)
                    distances[i, j] = 1000;
                distanceMinIndexes[i] = -1;
            }

            var totalMatchCount = 0;
            for (var i = 0; i < fullString1Words.Length; i++)
            {
                var fullString1Word = fullString1Words[i];
                for (var j = 0; j < fullString2Words.Length; j++)
                {
                    var fullString2Word = fullString2Words[j];
                    var distance = Compute(fullString1Word, fullString2Word);
                    distances[i, j] = distance;

                    // The strict comparison keeps the earliest word on a tie, so equal distances
                    // pair with the first candidate.
                    if (distanceMinIndexes[i] == -1 || distances[i, distanceMinIndexes[i]] > distance)
                        distanceMinIndexes[i] = j;

                }
            }
            for (var i = 0; i < fullString1Words.Length; i++)
            {
                if (distances[i, distanceMinIndexes[i]] == 1000)
                {
                    continue;
                }
                for (var j = i + 1; j < fullString1Words.Length; j++)
                {
                    if (distances[j, distanceMinIndexes[j]] != 1000 && distanceMinIndexes[i] == distanceMinIndexes[j])
                    {
                        // On equal distances the earlier word i keeps the pair. The loser's pair
                        // is marked 1000, and its nearest remaining word is chosen again.
                        if (distances[i, distanceMinIndexes[i]] <= distances[j, distanceMinIndexes[j]])
                        {
                            distances[j, distanceMinIndexes[j]] = 1000;
                            var tempMinIndex = -1; var tempDist = 1000;
                            for (var jIndex = 0; jIndex < fullString2Words.Length; jIndex++)
                                if (tempMinIndex == -1 || tempDist > distances[j, jIndex])
                                {
                                    tempMinIndex = jIndex;
                                    tempDist = distances[j, jIndex];
                                }
                            distanceMinIndexes[j] = tempMinIndex;
                        }
                        else
                        {
                            distances[i, distanceMinIndexes[i]] = 1000;
                            var tempMinIndex = -1; var tempDist = 1000;
                            for (var jIndex = 0; jIndex < fullString2Words.Length; jIndex++)
                                if (tempMinIndex == -1 || tempDist > distances[i, jIndex])
                                {
                                    tempMinIndex = jIndex;
                                    tempDist = distances[i, jIndex];
                                }
                            distanceMinIndexes[i] = tempMinIndex;
                        }
                        // Setting i to -1 restarts the scan from the first word after each
                        // reassignment.
                        i = -1;
                        break;
                    }
                }
            }
            for (var i = 0; i < fullString1Words.Length; i++)
            {
                if (distances[i, distanceMinIndexes[i]] == 1000)
                {
                    totalLength += fullString1Words[i].Length;
                }
                else
                {
                    totalLength += distances[i, distanceMinIndexes[i]];
                    // Only pairs that remain with distance 0, that is identical words, count as
                    // matches. A pair that differs by one letter adds nothing to either ratio.
                    if (distances[i, distanceMinIndexes[i]] == 0)
                    {
                        totalMatchCount++;
                    }
                }
            }

            var maxLength = fullString1.Replace(" ", "").Length > fullString2.Replace(" ", "").Length ? fullString1.Replace(" ", "").Length : fullString2.Replace(" ", "").Length;
            if (totalLength > maxLength)
                totalLength = maxLength;
            // For example, "ALFA BETA GAMA" against "ALFA BETA" gives 2 exact matches, so
            // wordsRatio is 2 / 2 * 100 = 100 and realWordsRatio is 2 / 3 * 100, about 66.7.
            wordsRatio = (double)totalMatchCount / (double)fullString2Words.Length * 100d;
            realWordsRatio = (double)totalMatchCount / (double)fullString1Words.Length * 100d;
        }


        /// <summary>
        /// Only the first ratio is compared, and only a larger one replaces the choice. With no
        /// exact word match, an empty institution with id 0 is returned.
        /// </summary>
        private ralsarel_tbl_cari_kurum MedulaKurumGetir(string p)
        {
            var institutions = Kurumlar.KurumListesi;
            ralsarel_tbl_cari_kurum result = new ralsarel_tbl_cari_kurum();

            double bestRatio = 0;
            // Both the Medula text and each stored name go through
            // UppercaseHelper.ToUpperCaseString before they are compared.
            var p1 = UppercaseHelper.ToUpperCaseString(p);
            foreach (var item in institutions)
            {
                var p2 = UppercaseHelper.ToUpperCaseString(item.kurumadi);

                double ratio;
                double ratio2;
                GetSimilarityRatio(p1, p2, out ratio, out ratio2);

                // Because only wordsRatio is compared, an institution whose name contains every
                // Medula word plus others scores 100, the same as an exact name. On equal ratios
                // the strict comparison keeps the one that comes first in the list.
                if (ratio > bestRatio)
                {
                    bestRatio = ratio;
                    result = item;
                }
            }

            return result;
        }

        /// <summary>
        /// Returns the stored invoice id for the prescription number, or 0 when there is none or
        /// the lookup fails.
        /// </summary>
        public static int GetRalsarelId(string receteNo, BusinessRequestHeader header)
        {
            FaturaControlTransaction trn = new FaturaControlTransaction();
            // The header may be null, as when AlanPaylastir calls this method.
            FaturaControlRequest req = new FaturaControlRequest { Header = header, ReceteNo = receteNo };
            var result = trn.ExecuteTransaction(req) as FaturaControlResponse;
            if (result != null && result.IsTransactionSuccess)
                return result.RalsarelId;

            return 0;
        }
    }
}
