/*
 * Static helper methods that connect prescription (recete) screens to the business layer. Almost
 * every method packs its arguments into a typed request, runs it through the inherited
 * CallTransaction<T>, and casts the reply with as, so a reply of another type comes back as null.
 * A few methods use CallTransactionAsync, ITSCallTransaction or TransactionHelper.Execute instead.
 * Readers usually check for null and IsTransactionSuccess and then fall back to null, false, 0, -1
 * or an empty list; which fallback is used differs from method to method. Sales are saved through
 * InsertOrUpdateBill or RenkliReceteInsertOrUpdateBill, which ask CheckIsRXInserted whether the
 * prescription number is already stored and then choose update or insert. On the provizyon path,
 * ConvertProvizyonToFaturaInsertRequest builds the sale request and stamps urun_id on the caller's
 * QR objects, and RenkliReceteOdemeYap later hands those QR objects out to the sale lines by that
 * urun_id.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using RALSAREL.Business.Transactions.BaseClasses.Objects;
using RALSAREL.Business.Transactions.Commercial.Bill;
using RALSAREL.Business.Transactions.Commercial.Bill.ProductPrice;
using RALSAREL.Business.Transactions.Commercial.Current;
using RALSAREL.Business.Transactions.Commercial.Current.Doctor;
using RALSAREL.Business.Transactions.Commercial.Current.Institution;
using RALSAREL.Business.Transactions.Commercial.Current.Patient;
using RALSAREL.Business.Transactions.Commercial.Current.Patient.OldDrugs;
using RALSAREL.Business.Transactions.Commercial.Product;
using RALSAREL.Business.Transactions.Common.Mustahzar.MustahzarUrunAciklama;
using RALSAREL.Business.Transactions.Common.Product;
using RALSAREL.Business.Transactions.Common.QrCode;
using RALSAREL.Business.Transactions.ERecete;
using RALSAREL.Business.Transactions.ITS;
using RALSAREL.Business.Transactions.Medula;
using RALSAREL.Business.Transactions.Provizyon.FarmaInbox;
using RALSAREL.Business.Transactions.RXWS.Etkilesmeler;
using RALSAREL.Business.Transactions.Ticari.Fatura;
using RALSAREL.Business.Transactions.Ticari.Satis;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Common.Product;
using RALSAREL.Common.BusinessMessages.Common.QRKod;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.BusinessMessages.Current;
using RALSAREL.Common.BusinessMessages.ITS;
using RALSAREL.Common.BusinessMessages.ITS.CheckStatus;
using RALSAREL.Common.BusinessMessages.Mustahzar.MustahzarUrunAciklama;
using RALSAREL.Common.BusinessMessages.MedulaObjects;
using RALSAREL.Common.BusinessMessages.Provizyon;
using RALSAREL.Common.BusinessMessages.RXWS.Etkilesmeler;
using RALSAREL.Common.BusinessMessages.Ticari.Fatura;
using RALSAREL.Common.BusinessMessages.Ticari.Satis;
using RALSAREL.Common.Constants.Enums;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects;
using RALSAREL.Common.Objects.BusinessMessages.ERecete;
using RALSAREL.Common.Objects.BusinessMessages.MedulaObjects;
using RALSAREL.Common.Objects.BusinessMessages.Ticari.Satis;
using RALSAREL.Common.Objects.Commercial.Bill;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.DataBaseTypes.CustomTypes;
using RALSAREL.Common.Objects.Helpers;
using RALSAREL.Common.Objects.Logs;
using RALSAREL.Common.Objects.Provizyon.ProvizyonFatura;
using RALSAREL.Common.StaticData;
using RALSAREL.Common.StaticData.Ayarlar;
using RALSAREL.Common.StaticData.CariSelect;
using RALSAREL.Common.StaticData.CariSelect.Objects;
using RALSAREL.Common.StaticData.Session;
using RALSAREL.Common.TransactionHelper.BaseHelpers;
using RALSAREL.Entegration.Medula.Client;
using RALSAREL.Entegration.Medula.Exceptions;
using BarcodeHelper = RALSAREL.Common.Helpers.QRObjectCreateHelper;
namespace RALSAREL.Entegration.Medula.Parser.Client
{
    /// <summary>
    /// Nearly every member is static and reaches the data layer through the base class's
    /// CallTransaction family. An instance is only needed to call UrunMiadEsdegerKontrol, the one
    /// non-static method.
    /// </summary>
    public class RalsarelMedulaHelper : RalsarelFunction
    {
        /// <summary>
        /// A single logger is shared by every method. MethodBase.GetCurrentMethod().DeclaringType
        /// is evaluated during type initialisation, so it resolves to this class and the log
        /// entries are tagged with it.
        /// </summary>
        private static readonly RalsarelLogger log = RalsarelLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public RalsarelMedulaHelper()
        {
        }

        /// <summary>
        ///     11.08.2016 Medula Rx nesnesini Satış ekranında kullanılan nesne yapısına çevirerek geri döndürür.
        ///     Satış Çibta dönüşüm fonksiyonuna gider
        /// </summary>
        /// <param name="recete">MEDULA'dan okunan, SGK bilgilerinin atandığı nesne,</param>
        /// <param name="isBrowserOperation"></param>
        /// <returns></returns>
        public static MedulaFaturaResponse ConvertRxToMedulaFaturaResponse(rx recete, bool isBrowserOperation = false)
        {
            MedulaFaturaResponse fatura;
            try
            {
                // The flag is written onto the caller's rx object before the transaction runs, so
                // the change stays on that object after this method returns, whatever the outcome.
                recete.IsBrowserOperation = isBrowserOperation;
                // The rx itself is the request. If the transaction replies with a type other than
                // MedulaFaturaResponse, the as cast yields null, and that null is returned without
                // being logged.
                fatura =
                    CallTransaction<ConvertMedulaInfoToSatisTransaction>(recete) as MedulaFaturaResponse;
            }
            catch (Exception e)
            {
                // Any exception is swallowed. The caller gets an empty MedulaFaturaResponse
                // instead of null or an exception, and only the log shows that the conversion
                // failed.
                fatura = new MedulaFaturaResponse();
                log.Error("Medula bilgilerinin satış bilgilerine çevirilmesinde hata oluştu.", e);
            }

            return fatura;
        }

        /// <summary>
        ///     Medikal Medula Rx nesnesini Satış ekranında kullanılan nesne yapısına çevirerek geri döndürür.
        ///     Satış Çibta dönüşüm fonksiyonuna gider
        /// </summary>
        /// <param name="recete">MEDULA'dan okunan, SGK bilgilerinin atandığı nesne,</param>
        /// <param name="urunList">FATURA TUTARI TUTTURMAK İÇİN GÖNDERİLİYOR</param>
        /// <param name="isBrowserOperation"></param>
        public static MedulaFaturaResponse ConvertRxToMedikalMedulaFaturaResponse(rx recete,
            List<TibbiMalzemeUrun> urunList, bool isBrowserOperation = false)
        {
            MedulaFaturaResponse fatura;
            try
            {
                recete.IsBrowserOperation = isBrowserOperation;

                // The rx and the product list are wrapped together in a MedikalMedulaRequest. This
                // method passes urunList on without reading or changing it.
                fatura =
                    CallTransaction<ConvertMedikalMedulaInfoToSatisTransaction>(
                        new MedikalMedulaRequest {Mrx = recete, UrunListesi = urunList}) as MedulaFaturaResponse;
            }
            catch (Exception e)
            {
                // As in ConvertRxToMedulaFaturaResponse, a failure produces an empty response and
                // a log entry rather than an exception reaching the caller.
                fatura = new MedulaFaturaResponse();
                log.Error("Medikal Medula bilgilerinin satış bilgilerine çevirilmesinde hata oluştu.", e);
            }
            return fatura;
        }

        public static bool HastaKayitKontrol(string tckn)
        {
            // This method runs the transaction through ExecuteTransaction on a new instance rather
            // than through CallTransaction, and it does not set ForceExecute.
            var responseRequest = new PatientCurrentSelectByTCKNTransaction().ExecuteTransaction(
                new PatientBtTCKNRequest {tckn = tckn}) as PatientBtTCKNResponse;
            if (responseRequest != null && responseRequest.IsTransactionSuccess)
            {
                // A successful lookup still counts as "no record" when the patient id is 0. The
                // method returns true only when the call succeeds and the id is non-zero.
                if (responseRequest.hasta_bilgi.id != 0)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        ///     verilen reçete No liste kontrolunu yapar dönecek liste sırası da reçete listesi sırası olur
        /// </summary>
        /// <param name="receteList"></param>
        /// <returns></returns>
        public static bool[] CheckEskiIlac(List<string> receteList)
        {
            var eskiIlacResponse = CallTransaction<CheckEskiIlacTransaction>(
                new MedulaEskiIlacRequest {ReceteNoList = receteList}) as MedulaEskiIlacResponse;
            // A failed call, a null SonucList and an empty SonucList all give null, so the caller
            // cannot tell "no results" apart from "call failed".
            if (eskiIlacResponse.IsTransactionSuccess && eskiIlacResponse.SonucList != null &&
                eskiIlacResponse.SonucList.Length > 0)
            {
                return eskiIlacResponse.SonucList;
            }
            return null;
        }

        /// <summary>
        ///     12.8.16 Eczaneden SMS gönderilebilmesi için hastanın telefonunu kaydet
        ///     Telefon numarası 5 ile başlıyorsa gsm1 e değil ise tel1 e set et
        ///     Hasta tabloyu update et.
        /// </summary>
        public static bool SetPatientGsm(string tckn, string telNumber)
        {
            try
            {
                // The whole patient record is loaded first, so that the later update writes back
                // the complete record with only one phone field changed.
                var selectResponse =
                    CallTransaction<PatientCurrentSelectByTCKNTransaction>(
                        new PatientBtTCKNRequest {tckn = tckn}) as PatientBtTCKNResponse;

                var hastaBilgi = selectResponse.hasta_bilgi;
                // A null number becomes an empty string so that StartsWith can run. An empty
                // string does not start with "5", so it goes to tel1 and overwrites any existing
                // tel1 with an empty value.
                telNumber = string.IsNullOrEmpty(telNumber) ? "" : telNumber;
                if (telNumber.StartsWith("5"))
                {
                    hastaBilgi.gsm1 = telNumber;
                }
                else
                {
                    hastaBilgi.tel1 = telNumber;
                }
                // The phone field is set on the loaded object before this check. The update
                // transaction only runs when the select succeeded and found a record with an id
                // other than 0; otherwise nothing is saved and the method returns false.
                if (selectResponse.IsTransactionSuccess && selectResponse.hasta_bilgi.id != 0)
                {
                    var updateResponse =
                        CallTransaction<PatientCurrentUpdateTransaction>(
                            new ObjectUpdateRequest {UpdateItem = hastaBilgi}) as ObjectUpdateResponse;
                    if (updateResponse != null && updateResponse.IsTransactionSuccess)
                    {
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, including one raised while reading hasta_bilgi from a null select
                // response, ends in a log entry and a return value of false.
                log.Error("[RalsarelMedulaHelper]  SetPatientGsm methodunda hata oluştu.",ex);
            }
            return false;
        }

        public static void SetRxSeriNo(string receteNo, string value)
        {
            // The response of the serial-number update is discarded, so the caller gets no signal
            // about whether the update succeeded.
            CallTransaction<ReceteSeriNoUpdateTransaction>(new ReceteSeriNoRequest
            {
                ReceteNo = receteNo,
                SeriNo = value
            });
        }

        public static bool CheckAndDeletedReceipt(string receteNo)
        {
            // A null, empty or "0" prescription number is rejected with false before any
            // transaction is called. CheckSellIsExist and MedulaKalemBilgiGetir use the same
            // guard.
            if (string.IsNullOrEmpty(receteNo))
            {
                return false;
            }

            if (receteNo == "0")
            {
                return false;
            }
            // The deleted-prescription update runs with ForceExecute and a one-element
            // ReceteNoList, carried in a SatisFaturaSelectByDateRequest. The result only reflects
            // whether the transaction reported success.
            var silinenReceteKontrolResponse = CallTransaction<MedulaSilinenReceteUpdateTransaction>(
                new SatisFaturaSelectByDateRequest
                {
                    ForceExecute = true,
                    ReceteNoList = new List<string> { receteNo }
                }) as ObjectUpdateResponse;
            return silinenReceteKontrolResponse != null && silinenReceteKontrolResponse.IsTransactionSuccess;
        }

        /// <summary>
        ///     12.11.2016 reçer no göre satış varmı kontrolu yapar
        /// </summary>
        /// <returns></returns>
        public static bool CheckSellIsExist(string receteNo)
        {
            if (string.IsNullOrEmpty(receteNo))
            {
                return false;
            }

            if (receteNo == "0")
            {
                return false;
            }
            var response =
                CallTransaction<SatisFaturaIdSelectByIslemNoTransaction>(
                    new SatisFaturaIdSelectByIslemNoRequest { ForceExecute = true, ReceteNo = receteNo }) as
                SatisFaturaIdSelectByIslemNoResponse;
            // A sale counts as existing when the looked-up FaturaId is non-zero. A null response
            // or a FaturaId of 0 both give false.
            return response != null && response.FaturaId != 0;
        }

        public static MedulaEnjektorKontrolResponse CheckEnjektor(List<EnjecktorIlacBilgi> ilacBilgi)
        {
            var response =
                CallTransaction<CheckMedulaEnjektorTransaction>(
                    new MedulaEnjektorKontrolRequest { IlacBilgi = ilacBilgi }) as MedulaEnjektorKontrolResponse;
            // This is a pass-through: the transaction's reply is returned as it is, and it is null
            // when the reply is of another type.
            return response;
        }

        public static SatisFaturaIdSelectByIslemNoResponse CheckSell(string receteNo)
        {
            // Unlike CheckSellIsExist, there is no guard against empty or "0" numbers here, and
            // the raw response is returned for the caller to interpret.
            var response =
                CallTransaction<SatisFaturaIdSelectByIslemNoTransaction>(new SatisFaturaIdSelectByIslemNoRequest { ForceExecute = true, ReceteNo = receteNo }) as
                SatisFaturaIdSelectByIslemNoResponse;
            return response;
        }


        /// <summary>
        /// </summary>
        /// <param name="barkodListesi"></param>
        /// <returns></returns>
        public static List<MdlRenkUyari> CheckIlacListesi(List<MdlBarkodAdet> barkodListesi, string receteNo)
        {
            log.Debug("CheckIlacListesi başladı.");

            // The barcode list and the prescription number travel in one request, and ForceExecute
            // is set before the call.
            var request = new MedulaUyariRequest {BarkodAdetList = barkodListesi, receteNo = receteNo};
            request.ForceExecute = true;
            var response = CallTransaction<GetUrunUyariTransaction>(request) as MedulaUyariResponse;
            // When the transaction fails, a new empty list is returned instead of null, so callers
            // can iterate over the result without a null check.
            if (response.IsTransactionSuccess)
            {
                log.Debug("CheckIlacListesi bitti");

                return response.RenkUyariList;
            }

            return new List<MdlRenkUyari>();
        }

        public MedulaUrunYakinMiadEsdegerSelectResponse UrunMiadEsdegerKontrol(List<MdlBarkodAdet> barkodListesi)
        {
            // ConvertBarcodeToProductId pads the caller's Barkod values in place and drops
            // barcodes it cannot resolve, so the id list can be shorter than barkodListesi and its
            // positions need not match the input.
            var urunIdList = ConvertBarcodeToProductId(barkodListesi);
            return
                CallTransaction<MedulaUrunYakinMiadEsdegerSelectTransaction>(
                    new MedulaUrunYakinMiadEsdegerSelectRequest { UrunIdList = urunIdList }) as
                    MedulaUrunYakinMiadEsdegerSelectResponse;
        }

        /// <summary>
        ///     Barkoda göre ürünün id bilgisini çeker.
        /// </summary>
        /// <param name="barkod"></param>
        /// <returns></returns>
        public static int ConvertBarkodToProduct(string barkod)
        {
            // No 14-character padding is applied here, unlike ConvertBarcodeToProductId. The
            // barcode is looked up exactly as given.
            var request = UrunlerSelector.UrunByBarkod(barkod);
            if (request != null && request.UrunListe.Length > 0)
            {
                // When several products match, the urun_id of the first one is returned. When
                // nothing matches or the result is null, the method returns 0.
                return request.UrunListe.FirstOrDefault().urun_id;
            }
            return 0;
        }

        /// <summary>
        ///     e-reçete No ya göre e-reçete xmlinin html halini geri döner.
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string GetEreceteHtml(string value)
        {
            // The result starts as an empty string, so a null response, a failed call and empty
            // html all return "" rather than null.
            var html = "";
            var apiResponse = CallTransaction<MedulaEreceteBilgiSelectTransaction>(
                new MedulaEreceteBilgiSelectRequest { EReceteNo = value }) as MedulaEreceteBilgiSelectResponse;
            if (apiResponse != null && apiResponse.IsTransactionSuccess &&
                !string.IsNullOrEmpty(apiResponse.ERecete.erecete_html))
            {
                html = apiResponse.ERecete.erecete_html;
            }
            return html;
        }

        /// <summary>
        ///     ilaç barkodları idlere çeviri
        /// </summary>
        /// <param name="barcodeList"></param>
        /// <returns></returns>
        public static List<int> ConvertBarcodeToProductId(List<MdlBarkodAdet> barcodeList)
        {
            var list = new List<int>();

            // The caller's list is walked in order. Items with a null or empty barcode are skipped
            // and add nothing to the result.
            for (var i = 0; i < barcodeList.Count; i++)
            {
                if (!string.IsNullOrEmpty(barcodeList[i].Barkod))
                {
                    // The barcode is left-padded with zeros to 14 characters, and the padded value
                    // is written back into the caller's item, so the input list is changed. For
                    // example, a 13-digit barcode gains one leading zero, while a barcode of 14 or
                    // more characters is left as it is.
                    while (barcodeList[i].Barkod.Length < 14)
                    {
                        barcodeList[i].Barkod = string.Format("0{0}", barcodeList[i].Barkod);
                    }

                    var mustahzar = UrunlerSelector.UrunByBarkod(barcodeList[i].Barkod);
                    // Only barcodes that resolve to at least one product add an id, and only the
                    // first product's id is added. The result can therefore be shorter than the
                    // input.
                    if (mustahzar != null && mustahzar.UrunListe.Any())
                    {
                        list.Add(mustahzar.UrunListe[0].urun_id);
                    }
                }
            }

            return list;
        }

        /// <summary>
        ///     19.05.2017 Hastaya ait kullandığı satış ilaçlarını id bazında listeye ekler.
        /// </summary>
        public static List<int> GetHastaEskiIlac(int hastaId)
        {
            var list = new List<int>();

            var td =
                CallTransaction<HastaKullandigiIlacSelectTransaction>(new ObjectSelectByIdRequest { id = hastaId })
                    as ObjectSelectAllResponse;
            // On failure the method returns the empty list created above, never null.
            if (td != null && td.IsTransactionSuccess)
            {
                // SelectedAllItem is treated as an array of dosage-tracking rows. Ids of 0 or
                // below are dropped and repeats are removed by Distinct. For example, ilac_id
                // values 7, 0, 7 and 3 give the ids 7 and 3.
                list =
                    (from x in (td.SelectedAllItem as ralsarel_view_dozaj_takip[]).ToList()
                     where x.ilac_id > 0
                     select x.ilac_id).ToList().Distinct().Select(x => x).ToList();
            }
            return list;
        }

        public static List<ralsarel_tbl_mustahzar_urun_aciklama> GetMustahzarAciklamaByUrunID(int urunId)
        {
            var aciklamaRequest = new MustahzarUrunAciklamaSelectByUrunIdRequest { UrunId = urunId };
            // ForceExecute is set on the request before the description lookup.
            aciklamaRequest.ForceExecute = true;
            var response = CallTransaction<MustahzarUrunAciklamaSelectByUrunIdTransaction>(
                aciklamaRequest) as MustahzarUrunAciklamaSelectByUrunIdResponse;
            // The method returns null both when the call fails and when the product has no
            // descriptions, so callers must null-check the result rather than test it for
            // emptiness.
            if (response != null && response.IsTransactionSuccess)
            {
                if (response.UrunAciklamaList != null && response.UrunAciklamaList.Count > 0)
                {
                    return response.UrunAciklamaList;
                }
            }

            return null;
        }

        /// <summary>
        ///     27.10.2016 medula tckn üzerinden cari hasta bilgisini getirir
        /// </summary>
        /// <param name="tckn"></param>
        /// <returns></returns>
        public static ralsarel_tbl_cari_hasta GetPatient(string tckn)
        {
            var request = new PatientBtTCKNRequest { tckn = tckn };
            // ForceExecute is set on the request before the patient lookup.
            request.ForceExecute = true;
            var patient = CallTransaction<PatientCurrentSelectByTCKNTransaction>(request) as PatientBtTCKNResponse;
            // The ?. operator gives null for a null or wrongly typed response. No id check is made
            // here, unlike ReceteSahibiniGetir, which maps an id of 0 to null.
            return patient?.hasta_bilgi;
        }

        /// <summary>
        ///     20.12.2016 reçete yükleme ekranındaki uyarilara göre uyari pesi dönüyor
        /// </summary>
        /// <param name="barkodListesi"></param>
        /// <returns></returns>
        public static List<ralsarel_tbl_mustahzar_urun_aciklama> CheckProductsNoteForMedula(string receteNo,
            List<MdlBarkodAdet> barkodListesi)
        {
            // A null or empty barcode list skips all work and returns null, which is the same
            // value as "no notes found".
            if (barkodListesi != null && barkodListesi.Count > 0)
            {
                try
                {
                    // Only items that have a barcode are kept. BarcodeHelper.OnDorteTamamla then
                    // rewrites Barkod on those same objects, so the caller's list items are
                    // changed.
                    var filteredBarkodlar = barkodListesi.Where(x => !string.IsNullOrEmpty(x.Barkod)).ToList();
                    filteredBarkodlar.ForEach(x => { x.Barkod = BarcodeHelper.OnDorteTamamla(x.Barkod); });
                    // All barcodes are resolved together in one UrunByBarkodList call, with eczane
                    // id 0 and a default MustahzarAramaDetay.
                    var barkodAmbalajListesi =
                        UrunlerSelector.UrunByBarkodList(filteredBarkodlar.Select(x => x.Barkod).ToList(), 0,
                            new MustahzarAramaDetay());
                    if (barkodAmbalajListesi != null)
                    {
                        var urunTemelAciklamaRequest = new MustahzarUrunAciklamaSelectByUrunIdListRequest();
                        urunTemelAciklamaRequest.ForceExecute = true;
                        urunTemelAciklamaRequest.UrunIdList =
                            barkodAmbalajListesi.UrunListe.Select(x => x.urun_id).ToList();
                        var urunTemelResponse =
                            CallTransaction<MustahzarUrunAciklamaSelectByUrunIdListTransaction>(
                                urunTemelAciklamaRequest) as MustahzarUrunAciklamaSelectByUrunIdListResponse;

                        if (urunTemelResponse != null && urunTemelResponse.IsTransactionSuccess &&
                            urunTemelResponse.UrunAciklamaList != null)
                        {
                            // Only descriptions with aciklama_tipi 0 are returned. When the
                            // product ids have descriptions but none of that type, the method
                            // falls through to null.
                            if (urunTemelResponse.UrunAciklamaList.Any(x => x.aciklama_tipi == 0))
                            {
                                return
                                    urunTemelResponse.UrunAciklamaList.Where(x => x.aciklama_tipi == 0).ToList();
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // An exception is written through SaveExceptionLog with an empty message, and
                    // the method then returns null, just as in the no-match case.
                    SystemHelpers.SaveExceptionLog(ex, "");
                }
            }


            return null;
        }

        /// <summary>
        ///     23.12.2016 FİŞ DETAYINDAKİ UYARIYI KONTROL EDİP RAPOR GETİRİR
        /// </summary>
        /// <param name="hastaTckn"></param>
        /// <param name="teslimAlanTckn"></param>
        /// <returns></returns>
        public static MedulaReceteSahibiTeslimAlan CheckPatientTelForMedula(ralsarel_tbl_cari_hasta hastaTckn,
            ralsarel_tbl_cari_hasta teslimAlanTckn, string receteNo)
        {
            // The returned object stays empty, with Hastsa and TeslimAlan unset, unless at least
            // one of the two people has neither tel1 nor gsm1, or, on the TCKN path, a TCKN is not
            // on file.
            var medulaCheckMessage = new MedulaReceteSahibiTeslimAlan();
            // If either TCKN is blank, the lookup switches to ids, and both ids are sent even when
            // only one of the TCKNs is missing.
            if (string.IsNullOrWhiteSpace(hastaTckn.tckn) || string.IsNullOrWhiteSpace(teslimAlanTckn.tckn))
            {
                var plSelectRequest = new PatientCurrentSelectByIDListRequest();
                plSelectRequest.ForceExecute = true;
                plSelectRequest.IDs = new List<int>();
                plSelectRequest.IDs.Add(hastaTckn.id);
                plSelectRequest.IDs.Add(teslimAlanTckn.id);
                // Two ids were added just above, so this check passes on every call.
                if (plSelectRequest.IDs.Any())
                {
                    var listResponse =
                        CallTransaction<PatientCurrentSelectByIdListTransaction>(plSelectRequest) as
                            PatientCurrentSelectByIDListResponse;
                    if (listResponse != null && listResponse.IsTransactionSuccess)
                    {
                        // A single record without any phone number is enough to fill both slots.
                        // If a person is missing from the reply, the object passed in for that
                        // person is used instead.
                        if (listResponse.patient_list.Any(x => string.IsNullOrEmpty(x.tel1) && string.IsNullOrEmpty(x.gsm1)))
                        {
                            var bulunanTeslimAlan = listResponse.patient_list.FirstOrDefault(x => x.id == teslimAlanTckn.id);
                            var bulunanHasta = listResponse.patient_list.FirstOrDefault(x => x.id == hastaTckn.id);
                            medulaCheckMessage.Hastsa = bulunanHasta ?? hastaTckn;
                            medulaCheckMessage.TeslimAlan = bulunanTeslimAlan ?? teslimAlanTckn;
                        }
                    }
                }
            }
            else
            {
                // Both TCKNs are present, so the lookup is done by TCKN, and the reply separates
                // matched records from unmatched TCKNs.
                var plSelectRequest = new PatientSelectListTcknRequest();
                plSelectRequest.ForceExecute = true;
                plSelectRequest.tckn = new List<string>();
                plSelectRequest.tckn.Add(hastaTckn.tckn);
                plSelectRequest.tckn.Add(teslimAlanTckn.tckn);
                var apiResponse =
                    CallTransaction<PatientCurrentSelectListByTCKNTransaction>(plSelectRequest) as
                        PatientSelectListTcknResponse;
                if (apiResponse != null && apiResponse.IsTransactionSuccess)
                {
                    // Records are matched back to the two people by TCKN. If the same TCKN is
                    // passed for both people, the same found record fills both slots.
                    if (apiResponse.matched_list.Any(x => string.IsNullOrEmpty(x.tel1) && string.IsNullOrEmpty(x.gsm1)))
                    {
                        var bulunanTeslimAlan = apiResponse.matched_list.FirstOrDefault(x => x.tckn == teslimAlanTckn.tckn);
                        var bulunanHasta = apiResponse.matched_list.FirstOrDefault(x => x.tckn == hastaTckn.tckn);
                        medulaCheckMessage.Hastsa = bulunanHasta ?? hastaTckn;
                        medulaCheckMessage.TeslimAlan = bulunanTeslimAlan ?? teslimAlanTckn;
                    }
                    else
                    {
                        // When every matched record has a phone number but some TCKN is not on
                        // file at all, both input objects are returned unchanged.
                        if (apiResponse.unmatched_list.Any())
                        {
                            medulaCheckMessage.Hastsa = hastaTckn;
                            medulaCheckMessage.TeslimAlan = teslimAlanTckn;
                        }
                    }
                }
            }
            return medulaCheckMessage;
        }

        /// <summary>
        ///     MdlBarkodAdet bilgilerini nesneden listeye çevirir
        /// </summary>
        /// <param name="rxObject"></param>
        /// <returns></returns>
        public static List<MdlBarkodAdet> GetBarkodListFromRxObject(rx rxObject)
        {
            var list = new List<MdlBarkodAdet>();
            // The method produces one MdlBarkodAdet per medicine entry in rp_ilacListesi, in the
            // same order, by reading that entry's name/value pairs in ResList.
            for (var i = 0; i < rxObject.rp_ilacListesi.Count; i++)
            {
                var ilacAdi = "";
                var barkod = "";
                var adet = 0;
                // Only the keys barkod, adet and adi are read; any other key is ignored. A missing
                // key leaves "" or 0, and a repeated key keeps its last value.
                for (var j = 0; j < rxObject.rp_ilacListesi[i].ResList.Count; j++)
                {
                    if (rxObject.rp_ilacListesi[i].ResList[j].Name == "barkod")
                    {
                        barkod = rxObject.rp_ilacListesi[i].ResList[j].Value;
                    }
                    else if (rxObject.rp_ilacListesi[i].ResList[j].Name == "adet")
                    {
                        // The adet value is converted with ConvertHelper.StringToInt rather than
                        // int.Parse.
                        adet = ConvertHelper.StringToInt(rxObject.rp_ilacListesi[i].ResList[j].Value);
                    }
                    else if (rxObject.rp_ilacListesi[i].ResList[j].Name == "adi")
                    {
                        ilacAdi = rxObject.rp_ilacListesi[i].ResList[j].Value;
                    }
                }
                // BarcodeElementId is taken from the medicine entry itself, not from ResList, so
                // every output item keeps a link back to its source element.
                list.Add(new MdlBarkodAdet(barkod, adet, rxObject.rp_ilacListesi[i].BarcodeElementId, ilacAdi));
            }
            return list;
        }

        /// <summary>
        ///     Farma Inbox bildirimi kontrolünü yapıyor. veritabanı kaydından göre onay ayarıyor
        /// </summary>
        /// <param name="result"></param>
        /// <returns></returns>
        public static List<MdlRenkUyari> CheckFarmaInbox(List<MdlRenkUyari> result)
        {
            // The same list is changed and returned, and each item costs one transaction call, so
            // the time taken grows with the length of the list.
            foreach (var item in result)
            {
                var farmaInboxSelectResponse = CallTransaction<FarmaInboxBildirimSelectByIslemNoTransaction>(
                    new FarmaInboxBildirimSelectByIslemNoRequest {ReceteNo = item.ReceteNo}) as
                    FarmaInboxBildirimSelectByIslemNoResponse;

                if (farmaInboxSelectResponse != null && farmaInboxSelectResponse.IsTransactionSuccess &&
                    farmaInboxSelectResponse.Bildirim != null)
                {
                    // An item is marked Bildirildi only when a record exists and its
                    // bildirim_basarili is true. A null response, a failed call or a missing
                    // record all give Bildirilmedi.
                    item.FarmaInboxBildirim = farmaInboxSelectResponse.Bildirim.bildirim_basarili
                        ? "Bildirildi"
                        : "Bildirilmedi";
                }
                else
                {
                    item.FarmaInboxBildirim = "Bildirilmedi";
                }
            }
            return result;
        }

        /// <summary>
        ///     22.10.2017 Barkoddan mustahzarı çeker
        /// </summary>
        /// <param name="barkod"></param>
        /// <returns></returns>
        public static ralsarel_view_mustahzar_static_data GetMustahzarByBarcode(string barkod)
        {
            // No padding is applied to the barcode. The first matching product is returned, or
            // null when there is none.
            var mustahzar = UrunlerSelector.UrunByBarkod(barkod);
            if (mustahzar != null && mustahzar.UrunListe.Length > 0)
            {
                return mustahzar.UrunListe[0];
            }
            return null;
        }

        /// <summary>
        /// Barkod listesi üzerinden ürün bilgilerini çeker.
        /// </summary>
        public static List<ralsarel_tbl_mustahzar_temel> BarkodlarinaGoreMustahzarListesiniGetir(List<string> barkodListesi)
        {
            List<ralsarel_tbl_mustahzar_temel> returnList = new List<ralsarel_tbl_mustahzar_temel>();
            // Null or empty input returns a new empty list without a call, and a failed call also
            // returns an empty list. On success, UrunListesi is returned exactly as the
            // transaction gave it.
            if (barkodListesi == null || barkodListesi.Count == 0)
            {
                return returnList;
            }

            var response = CallTransaction<GetUrunListesiByBarkodListesiTransaction>(
                new GetUrunListesiByBarkodListesiObjectsRequest
                {
                    BarkodListesi = barkodListesi
                }) as GetUrunListesiByBarkodListesiObjectsResponse;

            if (response != null && response.IsTransactionSuccess)
            {
                returnList = response.UrunListesi;
            }
            return returnList;
        }

        /// <summary>
        ///     26.01.2018 reçete yükleme ekranında ön uyarı gösterilip gösterilmemesine göre liste getirilip listeler döner
        /// </summary>
        /// <param name="basicInfoList"></param>
        /// <returns></returns>
        public static List<MdlRenkUyari> CheckFaturaListesi(List<rxBasicInfo> basicInfoList)
        {
            // The rx info objects are sent in InfoList. The string overload of CheckFaturaListesi
            // below sends prescription numbers to the same transaction through ReceteNoList
            // instead.
            var request = new MedulaFaturaUyariRequest();
            request.ForceExecute = true;
            request.InfoList = basicInfoList;
            var medulaFaturaUyariResponse = CallTransaction<GetFaturaUyariTransaction>(request) as
                MedulaFaturaUyariResponse;
            // On failure or a wrongly typed reply the method returns null, not an empty list.
            if (medulaFaturaUyariResponse != null && medulaFaturaUyariResponse.IsTransactionSuccess)
            {
                return medulaFaturaUyariResponse.RenkUyariList;
            }
            return null;
        }


        /// <summary>
        ///     13.3.2018 Seçilen Reçetenin önceden okunup okunmadığını kontrol eder. Yukarıdaki listeye göre daha hızlı çalışır
        /// </summary>
        /// <param name="receteNo"></param>
        /// <returns>MdlRenkUyari</returns>
        public static MdlRenkUyari CheckFatura(string receteNo)
        {
            var request = new MedulaFaturaUyariRequest();
            request.ForceExecute = true;
            // A separate single-item transaction is used, with a one-element ReceteNoList.
            request.ReceteNoList = new List<string> {receteNo};
            var response = CallTransaction<GetTekilFaturaUyariTransaction>(request) as MedulaFaturaUyariResponse;
            if (response.IsTransactionSuccess)
            {
                // Only the first warning is returned. A null or empty RenkUyariList gives null,
                // and so does a failed call.
                return response.RenkUyariList?.FirstOrDefault();
            }
            return null;
        }

        public static List<MdlRenkUyari> CheckFaturaListesi(List<string> receteNoList, bool ereceteKontrol = false)
        {
            var request = new MedulaFaturaUyariRequest();
            request.ForceExecute = true;
            request.ReceteNoList = receteNoList;
            // ereceteKontrol is forwarded as EReceteKontrol and defaults to false. The method
            // returns null on failure.
            request.EReceteKontrol = ereceteKontrol;
            var response = CallTransaction<GetFaturaUyariTransaction>(request) as MedulaFaturaUyariResponse;
            if (response.IsTransactionSuccess)
            {
                return response.RenkUyariList;
            }
            return null;
        }

        /// <summary>
        ///     15.06.2018 reçete onayı ekranındaki fatura listesi
        /// </summary>
        /// <param name="receteNoList"></param>
        /// <returns></returns>
        public static List<ralsarel_view_medula_recete_kontrol> MedulaReceteKontrolListesi(List<string> receteNoList)
        {
            var request = new MedulaReceteListeRequest {ReceteNoList = receteNoList};
            // Neither ForceExecute nor IsTransactionSuccess is looked at; ResultList is returned
            // straight from the response.
            var response = CallTransaction<GetMedulaReceteListeTransaction>(request) as MedulaReceteListeResponse;
            return response.ResultList;
        }

        /// <summary>
        ///     15.06.2018 reçete onayı ekranındaki fatura listesi
        /// </summary>
        /// <param name="faturaTuru"></param>
        /// <param name="faturaDonemi"></param>
        /// <returns></returns>
        public static List<ralsarel_view_medula_recete_kontrol> MedulaReceteKontrolListesi(string faturaTuru,
            DateTime faturaDonemi)
        {
            var request = new MedulaReceteListeRequest {SatisBaslangicTarihi = faturaDonemi};
            // The end of the range is one month after the start, minus one day. For example, a
            // start on the 1st of a 30-day month ends on the 30th, and a start on the 15th ends on
            // the 14th of the next month. Any time of day in faturaDonemi is carried into both
            // bounds.
            request.SatisBitisTarihi = request.SatisBaslangicTarihi.AddMonths(1).AddDays(-1);
            request.FaturaTuru = faturaTuru;
            var response = CallTransaction<GetMedulaReceteListeTransaction>(request) as MedulaReceteListeResponse;
            return response.ResultList;
        }

        /// <summary>
        ///     15.06.2018 reçete onayı ekranındaki reçete kalemleri
        /// </summary>
        /// <param name="satis_id"></param>
        /// <returns></returns>
        public static List<ralsarel_view_medula_recete_kalem> MedulaReceteKalemler(int satis_id)
        {
            // OfType keeps only ralsarel_view_medula_recete_kalem elements and drops anything else
            // in SelectedAllItem without an error.
            return (CallTransaction<GetMedulaReceteKalemlerTransaction>(
                new ObjectSelectByIdRequest { id = satis_id }) as ObjectSelectAllResponse).SelectedAllItem
                .OfType<ralsarel_view_medula_recete_kalem>().ToList();
        }

        /// <summary>
        ///     27.08.18 medula entegrasyonundan gelen barkod bilgilerini emanet tablosundaki barkodlarla birleştirip  QrKod
        ///     stringi sonrasında ObjectHelper ile çevriliyor
        /// </summary>
        /// <param name="tckn"></param>
        /// <param name="barkodListesi"></param>
        /// <returns></returns>
        public static List<string> BarkodEmanetEslestir(string tckn, List<MdlBarkodAdet> barkodListesi)
        {
            var request = new EmanetQrSelectRequest {tckn = tckn};
            request.ForceExecute = true;
            // The same null-barcode filter is used for both arrays, so barkodList and adetList
            // stay equal in length and line up index by index. Empty-string barcodes are not
            // filtered out.
            request.barkodList = barkodListesi.Where(ex => ex.Barkod != null)
                .Select(ex => QRObjectCreateHelper.OnDorteTamamla(ex.Barkod)).ToArray();
            request.adetList = barkodListesi.Where(ex => ex.Barkod != null).Select(ex => ex.Adet).ToArray();

            var resp = CallTransaction<EmanetQrSelectTransaction>(request) as EmanetQrSelectResponse;
            // A null response and a null emanetQrList both return null.
            if (resp == null)
            {
                return null;
            }

            if (resp.emanetQrList == null)
            {
                return null;
            }

            var result = new List<string>();
            // Each stored QR record is turned into its code string by QRObjectToCode, in the order
            // the transaction returned the records.
            foreach (var ralsarelTblQrKod in resp.emanetQrList)
            {
                result.Add(QRObjectCreateHelper.QRObjectToCode(ralsarelTblQrKod));
            }

            return result;
        }

        /// <summary>
        ///     29.08.18 itsden gelen başarılı qrlar database e kayıt ediliyor
        /// </summary>
        /// <param name="dKarekodlar"></param>
        /// <param name="mRxFileName"></param>
        public static void MedulaItsQrKodKaydet(string[] dKarekodlar, string mRxFileName)
        {
            // The raw QR strings and the prescription number are passed to the insert transaction
            // with ForceExecute, and the reply is discarded.
            var medulaQrInsertData = new MedulaQRITSInsertRequest();
            medulaQrInsertData.ForceExecute = true;
            medulaQrInsertData.MedulaQrList = dKarekodlar;
            medulaQrInsertData.ReceteNumarasi = mRxFileName;
            CallTransaction<MedulaItsQrKodInsertTransaction>(medulaQrInsertData); //medulaqr ve itsqr ekle
        }

        /// <summary>
        ///     eReceteBilgi TransactionUpdate Insert kontrolü
        /// </summary>
        /// <param name="dEreceteDetay"></param>
        public static void EreceteBilgiKaydetBilgiKaydetGuncelle(EreceteDetay dEreceteDetay)
        {
            var detayKaydetRequest = new EreceteDetayKaydetRequest {receteDetay = dEreceteDetay};
            // This call runs asynchronously and returns at once. Its completion handler does
            // nothing, so neither success nor failure reaches the caller.
            CallTransactionAsync<MedulaEreceteBilgiKaydetTransaction>(detayKaydetRequest,
                EreceteBilgiKaydetOnTransactionCompleted, null);
        }

        /// <summary>
        /// This is the completion callback passed to CallTransactionAsync above. It has an empty
        /// body and does not read the result.
        /// </summary>
        private static void EreceteBilgiKaydetOnTransactionCompleted(object sender,
            TransactionCompletedEventArgs transactionCompletedEventArgs)
        {
        }

        /// <summary>
        ///     Renkli Reçeteyi Satışa Aktarmaz öncesi Kontrol Fonksiyonu
        /// </summary>
        /// <returns></returns>
        public static List<MdlRenkUyari> CheckRaporIlacListesi(List<rxBasicInfo> faturaBilgileri)
        {
            var request = new MedulaFaturaUyariRequest();
            request.ForceExecute = true;
            request.InfoList = faturaBilgileri;
            // CheckReceteExistTransaction receives the rx info list in InfoList. The method
            // returns RenkUyariList on success and null otherwise.
            var response = CallTransaction<CheckReceteExistTransaction>(request) as MedulaFaturaUyariResponse;
            if (response.IsTransactionSuccess)
            {
                return response.RenkUyariList;
            }
            return null;
        }

        /// <summary>
        ///     Satış ekranı kayıt yeri için yazıldı
        /// </summary>
        /// <returns></returns>
        public static MedulaTCKNSorguResponse GetVeresiyeEmanet(string tc, int listeVarmi)
        {
            var request = new MedulaTCKNSorguRequest();
            request.ForceExecute = true;
            request.TCKN = tc;
            // ListeVarmi is forwarded as an int flag together with the TCKN, and the raw response
            // is returned, which may be null.
            request.ListeVarmi = listeVarmi;
            return CallTransaction<MedulaTCKNSorguTransaction>(request) as MedulaTCKNSorguResponse;
        }

        /// <summary>
        ///     Satış ekranı kayıt yeri için yazıldı
        /// </summary>
        /// <returns></returns>
        public static MedulaTCKNSorguResponse GetVeresiyeEmanetById(int Id)
        {
            var request = new CariTcknVeresiyeEmanetSorguRequest();
            request.ForceExecute = true;
            request.CariId = Id;
            // The lookup is by cari id, with TCKN set to an empty string. The reply is then
            // reshaped into the MedulaTCKNSorguResponse type that GetVeresiyeEmanet returns, so
            // both methods can feed the same screen code.
            request.TCKN = string.Empty;
            var response =
                CallTransaction<CariTcknVeresiyeEmanetSorguTransaction>(request) as
                    CariTcknVeresiyeEmanetSorguResponse;
            // Both emanet lists go through ConvetToMedulaEmanet, so a null list stays null and an
            // empty list stays empty.
            return new MedulaTCKNSorguResponse
            {
                VeresiyeBireysel = response.VeresiyeBireysel,
                VeresiyeGrup = response.VeresiyeGrup,
                EmanetBireysel = ConvetToMedulaEmanet(response.EmanetBireysel),
                EmanetGrup = ConvetToMedulaEmanet(response.EmanetGrup),
                HastaNotu = response.HastaNot
            };
        }

        /// <summary>
        ///     hastanın telefon numarasını getirir
        /// </summary>
        /// <param name="tckn"></param>
        /// <returns></returns>
        public static string GetpatientGSM(string tckn)
        {
            var hasta = GetPatient(tckn);
            var gsmNumber = "";
            if (hasta != null)
            {
                // gsm1 takes priority over tel1. When there is no patient, or neither field has a
                // value, the result is an empty string rather than null.
                if (!string.IsNullOrEmpty(hasta.gsm1))
                {
                    gsmNumber = hasta.gsm1;
                }
                else if (!string.IsNullOrEmpty(hasta.tel1))
                {
                    gsmNumber = hasta.tel1;
                }
            }
            // Leading zeros are stripped only from numbers longer than 10 characters, and
            // TrimStart removes every leading zero. For example, an 11-character number starting
            // with 0 becomes 10 characters, while a 10-character number is left unchanged.
            if (gsmNumber.Length > 10)
            {
                gsmNumber = gsmNumber.TrimStart('0');
            }
            return gsmNumber;
        }

        public static string GetGelisBilgisi(int cariId)
        {
            // The cariId argument is not read, and null is returned for every input.
            return null;
        }

        public static List<MdlEmanetObject> ConvetToMedulaEmanet(List<Emanet> PerakendeEmanet)
        {
            // Null input gives null and empty input gives a new empty list. Otherwise the method
            // returns one MdlEmanetObject per Emanet, in input order.
            if (PerakendeEmanet == null)
            {
                return null;
            }

            if (PerakendeEmanet.Count == 0)
            {
                return new List<MdlEmanetObject>();
            }

            var result = new List<MdlEmanetObject>();
            foreach (var emanet in PerakendeEmanet)
            {
                // The product name is looked up separately for each entry by urun_id, so a long
                // list means one lookup per item.
                var urunAdi = UrunlerSelector.UrunAdiById(emanet.emanetBilgi.urun_id);
                var temp = new MdlEmanetObject(QRObjectCreateHelper.QRObjectToCode(emanet.qrCode),
                    emanet.emanetBilgi.emanet_tarihi, urunAdi,
                    emanet.emanetBilgi.gecerli_psf_tutar, emanet.emanetBilgi.emanet_notu, emanet.emanetBilgi.hasta_id);
                result.Add(temp);
            }
            return result;
        }

        /// <summary>
        ///     Doktor Id si ile doktor kartı getirir
        /// </summary>
        /// <param name="doktorId"></param>
        /// <returns></returns>
        public static ralsarel_tbl_cari_doktor SelectDoktorById(int doktorId)
        {
            var request = new ObjectSelectByIdRequest();
            // ForceExecute is set. The method returns null when the call fails or when the
            // selected item is not a doctor record.
            request.ForceExecute = true;
            request.id = doktorId;
            var result = CallTransaction<DoctorCurrentSelectByIdTransaction>(request) as ObjectSelectByIdResponse;
            if (result != null && result.IsTransactionSuccess)
            {
                return result.SelectedByIdItem as ralsarel_tbl_cari_doktor;
            }
            return null;
        }


        public static SatisBilgiAktarimResponse SatisBilgiAktarim(rx recete)
        {
            // The rx itself is sent as the request, and the reply is returned after an as cast, so
            // it is null if the reply is of another type.
            return CallTransaction<SatisBilgiAktarimTransaction>(recete) as SatisBilgiAktarimResponse;
        }

        /// <summary>
        ///     03.08.2016 çoklu nesne alabilen transaction çağırılarak tüm medula sorgulamasının yapıldığı yer.
        /// </summary>
        public static List<ralsarel_tbl_medula_qr> SelectMedulaQr(string mRxReceteNo)
        {
            var medulaQrfRequest = new MedulaQRSelectRequest {ReceteNo = mRxReceteNo};
            medulaQrfRequest.ForceExecute = true;
            var medulaQrResponse =
                CallTransaction<MedulaQrSelectTransaction>(medulaQrfRequest) as MedulaQRSelectResponse;
            // This method never returns null: a failed call or a null list gives a new empty list.
            if (medulaQrResponse != null && medulaQrResponse.IsTransactionSuccess && medulaQrResponse.MedulaQrList !=
                null)
            {
                return medulaQrResponse.MedulaQrList;
            }
            return new List<ralsarel_tbl_medula_qr>();
        }

        public static List<ralsarel_tbl_medula_qr> ConvertQrListToMedulaQrList(List<ralsarel_tbl_qr_kod> qrList,
            string receteSeriNo)
        {
            var qrKod = new List<ralsarel_tbl_medula_qr>();

            // The GTIN, miad, batch and serial fields of each QR code are copied, and every copy
            // is stamped with receteSeriNo as recete_no. Other fields keep their default values,
            // and the input objects are not modified.
            foreach (var qr in qrList)
            {
                var temp = new ralsarel_tbl_medula_qr
                {
                    global_ticaret_numarasi = qr.global_ticaret_numarasi,
                    miad = qr.miad,
                    parti_numarasi = qr.parti_numarasi,
                    seri_numarasi = qr.seri_numarasi,
                    recete_no = receteSeriNo
                };
                qrKod.Add(temp);
            }

            return qrKod;
        }

        public static bool InsertMedulaQR(List<ralsarel_tbl_medula_qr> medulaQrList)
        {
            var medulaQrInsertData = new MedulaQRInsertRequest();
            medulaQrInsertData.ForceExecute = true;
            medulaQrInsertData.MedulaQrList = medulaQrList;
            // Success is read from the reply cast as ObjectSelectAllResponse. If that cast gives
            // null, the method returns false.
            var medulaQrResponse =
                CallTransaction<MedulaQrInsertTransaction>(medulaQrInsertData) as ObjectSelectAllResponse;
            return medulaQrResponse != null && medulaQrResponse.IsTransactionSuccess;
        }

        /// <summary>
        ///     10.8.2018 ax-ws api etkilesmeleri datası için yeni class eklendi.
        /// </summary>
        /// <param name="barkodListesi"></param>
        /// <returns></returns>
        public static MedulaReceteEtkilesmeler GetReceteEtkilesmeler(List<MdlBarkodAdet> barkodListesi)
        {
            // ConvertBarcodeToProductId pads the caller's barcodes in place and leaves out
            // barcodes that do not resolve to a product.
            var urunIdList = ConvertBarcodeToProductId(barkodListesi);
            var receteOzelEtkilesmeRequest = new ReceteOzelDurumRequest();
            receteOzelEtkilesmeRequest.ForceExecute = true;
            // Only product ids below 500000 are sent; larger ids are left out of the interaction
            // request.
            receteOzelEtkilesmeRequest.UrunList = urunIdList.Where(x => x < 500000).ToList();
            var receteOzelEtkilesmeResponse =
                CallTransaction<ReceteOzelDurumlarTransaction>(receteOzelEtkilesmeRequest) as
                    ReceteOzelDurumResponse;
            if (receteOzelEtkilesmeResponse != null && receteOzelEtkilesmeResponse.IsTransactionSuccess)
            {
                var temp = new MedulaReceteEtkilesmeler();
                // When the call succeeds but yanit is null, a MedulaReceteEtkilesmeler with every
                // flag at its default value is returned rather than null. The method returns null
                // only when the call itself fails.
                if (receteOzelEtkilesmeResponse.Result.yanit != null)
                {
                    temp.etkilesimVar = receteOzelEtkilesmeResponse.Result.yanit.etkilesme_rapor;
                    temp.endikasyonVar = receteOzelEtkilesmeResponse.Result.yanit.endikasyontekrar_rapor;
                    temp.kontrEndikasyonVar = receteOzelEtkilesmeResponse.Result.yanit.kontrendikasyon_rapor;
                    temp.onemliUyariVar = receteOzelEtkilesmeResponse.Result.yanit.onemli_uyarilar;
                    temp.dopingVar = receteOzelEtkilesmeResponse.Result.yanit.endikasyontekrar_rapor;
                    temp.emzirmeVar = receteOzelEtkilesmeResponse.Result.yanit.klinik_rapor_emzirme;
                    temp.gebelikVar = receteOzelEtkilesmeResponse.Result.yanit.klinik_rapor_gebelik;
                    temp.karacigerVar = receteOzelEtkilesmeResponse.Result.yanit.klinik_rapor_karaciger;
                    temp.bobrekVar = receteOzelEtkilesmeResponse.Result.yanit.klinik_rapor_bobrek;
                    temp.diyalizVar = receteOzelEtkilesmeResponse.Result.yanit.klinik_rapor_diyaliz;
                }
                return temp;
            }
            return null;
        }

        /// <summary>
        ///     11.08.2016
        /// </summary>
        /// <param name="satisRequest"></param>
        /// <returns></returns>
        public static SatisFaturaInsertResponse InsertOrUpdateBill(SatisFaturaInsertRequest satisRequest)
        {
            var newSatisFaturaId = -8;

            var returnResponse = new SatisFaturaInsertResponse();

            // A medulali sale without an institution, or a missing or "0" islem_no, is rejected.
            // The method then returns a blank response whose fields keep their defaults, and
            // nothing is saved.
            if ((satisRequest.SatisFaturaBilgi.medulali && satisRequest.SatisRecete.kurum_id == 0) ||
                string.IsNullOrEmpty(satisRequest.SatisRecete.islem_no) || satisRequest.SatisRecete.islem_no == "0")
            {
                return returnResponse;
            }
            // ForceExecute is set on the caller's own request object, so it is still set after
            // this method returns.
            satisRequest.ForceExecute = true;
            // If a record already exists for this islem_no, the update transaction is used with
            // isMedulaUpdate set; otherwise a new sale is inserted.
            if (CheckIsRXInserted(satisRequest.SatisRecete.islem_no))
            {
                satisRequest.isMedulaUpdate = true;
                var insertResponse =
                    CallTransaction<SatisFaturaUpdateTransaction>(satisRequest) as
                        SatisFaturaInsertResponse;
                if (insertResponse.IsTransactionSuccess)
                {
                    returnResponse = insertResponse;
                    newSatisFaturaId = insertResponse.SatisFaturaId;
                }
                else
                {
                    // A failed update sets the id to 0 and returns a fresh response with
                    // IsTransactionSuccess false. Unlike the insert branch below, it does not copy
                    // the error text from the failed response.
                    newSatisFaturaId = 0;
                    returnResponse.IsTransactionSuccess = false;
                }
                // The prescription is recorded as not transferred when medula_fatura_tipi is
                // empty, or when it is finalised (sonlandirilmis) and the QR check on the saved
                // sale fails. Otherwise the update branch deletes any earlier not-transferred
                // record. The QR check only runs for finalised prescriptions, because &&
                // short-circuits.
                if (string.IsNullOrEmpty(satisRequest.SatisRecete.medula_fatura_tipi) ||
                    (satisRequest.SatisRecete.sonlandirilmis &&
                     !(CallTransaction<SatisFaturaQrCodeKontrol>(
                         new ObjectSelectByIdRequest { id = newSatisFaturaId }) as ObjectSelectByIdResponse)
                         .IsTransactionSuccess))
                {
                    AktarilamayanReceteKaydet(satisRequest.SatisRecete.islem_no);
                }
                else
                {
                    AktarilamayanReceteSil(satisRequest.SatisRecete.islem_no);
                }
            }
            else
            {
                var insertResponse =
                    CallTransaction<SatisFaturaInsertTransaction>(satisRequest) as
                        SatisFaturaInsertResponse;
                if (insertResponse.IsTransactionSuccess)
                {
                    returnResponse = insertResponse;
                    newSatisFaturaId = insertResponse.SatisFaturaId;
                }
                else
                {
                    returnResponse.IsTransactionSuccess = false;
                    returnResponse.HasErrorMessage = insertResponse.HasErrorMessage;
                    returnResponse.ErrorMessageText = insertResponse.ErrorMessageText;
                    newSatisFaturaId = 0;
                }
                // This applies the same recording rule as the update branch, but the insert branch
                // has no else, so it never deletes a not-transferred record.
                if (string.IsNullOrEmpty(satisRequest.SatisRecete.medula_fatura_tipi) ||
                    (satisRequest.SatisRecete.sonlandirilmis &&
                     !(CallTransaction<SatisFaturaQrCodeKontrol>(
                         new ObjectSelectByIdRequest { id = newSatisFaturaId }) as ObjectSelectByIdResponse)
                         .IsTransactionSuccess))
                {
                    AktarilamayanReceteKaydet(satisRequest.SatisRecete.islem_no);
                }
            }
            // SatisFaturaId is overwritten with the local id. That id equals the response's own id
            // on success and 0 on failure.
            returnResponse.SatisFaturaId = newSatisFaturaId;
            return returnResponse;
        }

        private static void AktarilamayanReceteKaydet(string receteNo)
        {
            // The record is stamped with the current time, tekrar_sayisi 1 and the current user,
            // and the insert reply is discarded.
            var aktarilamayanRecete = new ralsarel_tbl_medula_aktarilamayan_recete()
            {
                recete_no = receteNo,
                aktarim_deneme_tarihi = DateTime.Now,
                tekrar_sayisi = 1,
                user_id = User.UserId

            };
            var updateRequest = new ObjectInsertRequest
            {
                InsertItem = aktarilamayanRecete
            };
            CallTransaction<MedulaAktarilayanReceteInsertTransaction>(updateRequest);
        }

        private static void AktarilamayanReceteSil(string receteNo)
        {
            // A full record is built, although only recete_no identifies the prescription. The
            // other fields repeat the values used for the insert, and the delete reply is
            // discarded.
            var aktarilamayanRecete = new ralsarel_tbl_medula_aktarilamayan_recete()
            {
                recete_no = receteNo,
                aktarim_deneme_tarihi = DateTime.Now,
                tekrar_sayisi = 1,
                user_id = User.UserId

            };

            CallTransaction<MedulaAktarilamayanReceteDeleteTransaction>(new ObjectDeleteRequest()
            {
                DeleteItem = aktarilamayanRecete
            });
        }
        private static bool CheckIsRXRemoved(string islem_no)
        {
            var checkResponse =
                    CallTransaction<MedulaSilinenReceteKontrol>(
                        new FaturaControlRequest { ForceExecute = true, ReceteNo = islem_no }) as
                        FaturaControlResponse;
            return checkResponse.IsExistOrUpdated;
        }

        public static bool ResmiTatilKontrolEt(DateTime tarih)
        {
            var resmiTatiller = new List<DateTime>
            {
                new DateTime(0001, 01, 01), // Yılbaşı
                new DateTime(0001, 04, 23), // Ulusal Egemenlik ve Çocuk Bayramı
                new DateTime(0001, 05, 01), // Emek ve Dayanışma Günü
                new DateTime(0001, 05, 19), // Atatürk’ü Anma, Gençlik ve Spor Bayramı
                new DateTime(0001, 07, 15), // Demokrasi ve Milli Birlik Günü
                new DateTime(0001, 08, 30), // Zafer  Bayramı 
                new DateTime(0001, 10, 29) // Cumhuriyet Bayramı
            };

            // The check is true when any list entry has the same day and month as tarih. Years and
            // times are not compared, so a date is judged the same way in every year.
            return resmiTatiller.Count(x => x.Day == tarih.Day && x.Month == tarih.Month) == 0 ? false : true;
        }
        public static bool CheckIsRXInserted(string receteNo)
        {
            // This reports whether a sale record already exists for the number, using
            // ForceExecute. Both bill-saving methods use it to choose update over insert.
            var checkResponse =
                    CallTransaction<FaturaControlTransaction>(
                        new FaturaControlRequest { ForceExecute = true, ReceteNo = receteNo }) as
                        FaturaControlResponse;
            return checkResponse.IsExistOrUpdated;
        }

        /// <summary>
        ///     17.08.2016 bu reçetenin medulaya hangi master headdan gitmiş olabileceğine dair list döner
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static ralsarel_tbl_muayene[] GetMuayeneList(int id)
        {
            var muayeneResponse =
                CallTransaction<MuayeneSelectTransaction>(new ObjectSelectByIdRequest { id = id }) as
                    ObjectSelectAllResponse;
            // On failure the method returns an empty array, never null. The cast to
            // ralsarel_tbl_muayene[] is a direct cast, not an as cast.
            if (muayeneResponse != null && muayeneResponse.IsTransactionSuccess &&
                muayeneResponse.SelectedAllItem != null)
            {
                return (ralsarel_tbl_muayene[])muayeneResponse.SelectedAllItem;
            }
            return new ralsarel_tbl_muayene[] { };
        }

        public static ralsarel_view_medula_recete_ozet GetReceteOzetBilgi(string receteNo)
        {
            var request = new MedulaReceteOzetSelectRequest { ReceteNo = receteNo };
            // ForceExecute is set. The method returns null when the call fails or when no summary
            // is returned.
            request.ForceExecute = true;
            var response =
                CallTransaction<MedulaReceteOzetSelectTransaction>(request) as
                    MedulaReceteOzetSelectResponse;
            if (response != null && response.IsTransactionSuccess && response.ReceteOzet != null)
            {
                return response.ReceteOzet;
            }
            return null;
        }

        /// <summary>
        ///     Reçeteye bağlı notları getirir
        /// </summary>
        /// <param name="receteNo">Reçete</param>
        /// <returns></returns>
        public static List<ralsarel_tbl_medula_recete_notu> MedulaReceteNotBilgiGetir(string receteNo)
        {
            var request = new MedulaReceteNotSelectByReceteNoRequest {ReceteNo = receteNo};
            // ForceExecute is set. On failure the method returns an empty list; on success
            // ReceteNotListesi is returned as it is.
            request.ForceExecute = true;
            var response = CallTransaction<MedulaReceteNotListSelectByReceteNoTransaction>(request) as
                MedulaReceteNotListSelectByReceteNoResponse;
            if (response != null && response.IsTransactionSuccess)
            {
                return response.ReceteNotListesi;
            }
            return new List<ralsarel_tbl_medula_recete_notu>();
        }

       public static List<MedulaReceteNotuObjects> ReceteNotlariniGetir(string receteNo)
        {
            var returnList = new List<MedulaReceteNotuObjects>();
            // This runs the same note query as MedulaReceteNotBilgiGetir, but without
            // ForceExecute, and reshapes the results for display.
            var response = CallTransaction<MedulaReceteNotListSelectByReceteNoTransaction>(new MedulaReceteNotSelectByReceteNoRequest { ReceteNo = receteNo}) as MedulaReceteNotListSelectByReceteNoResponse;
            if (response != null && response.IsTransactionSuccess)
            {
                foreach (var item in response.ReceteNotListesi)
                {
                    var users = string.Empty;
                    // Notes that have no assigned user are left out of the result entirely, not
                    // just shown without a name.
                    if (!string.IsNullOrEmpty(item.atanan_kullanici))
                    {                        
                        // When atanan_kullanici is exactly the string "-150", it is shown as
                        // [Tümü] and no user names are looked up.
                        if ("-150".Equals(item.atanan_kullanici))
                        {
                            users = "[Tümü]";
                        }
                        else
                        {
                            // Otherwise atanan_kullanici is read as a |-separated list of ids,
                            // parsed as short to match the ids in KullaniciListesi. Names come out
                            // in UserList order, not in the order of the string. For example,
                            // "3|7" gives the names of users 3 and 7 joined by ", ". Any part that
                            // is not a number makes short.Parse throw.
                            var kulList = item.atanan_kullanici.Split('|').Select(short.Parse).ToList();
                            users = string.Join(", ",
                                KullaniciListesi.UserList.Where(x => kulList.Contains(x.id)).Select(t => t.kullanici_adi).ToList());
                        }

                        // atanan_kullanici_id parses the same string again with int.Parse, so for
                        // "-150" it becomes a one-element array holding -150.
                        returnList.Add(new MedulaReceteNotuObjects()
                        {
                            id = item.id,
                            recete_id = item.recete_id,
                            recete_no = item.recete_no,
                            atanan_kullanici = users,
                            atanan_kullanici_id = item.atanan_kullanici.Split('|').Select(int.Parse).ToArray(),
                            recete_notu = item.recete_notu,
                            kontrol_edildi = item.kontrol_edildi,
                            islem_tarihi = item.islem_tarihi
                        });
                    }
                }
            }
            return returnList; 
        }

        public static bool MedulaReceteOnaylandiMi(string receteNo)
        {
            var response = CallTransaction<MedulaReceteOnayListesiSelectByReceteNoTransaction>(new MedulaReceteReceteNoRequest { ReceteNo = receteNo     }) as MedulaReceteKontroluListSelectByReceteNoResponse;
            // A prescription counts as approved when at least one approval record comes back for
            // it.
            if (response != null && response.IsTransactionSuccess && response.MedulaReceteOnayListesi.Count>0)
            {
                return true;
            }
            return false;
        }
        public static List<MedulaReceteOnayObjects> MedulaReceteOnayListesi(string receteNo)
        {
            var response = CallTransaction<MedulaReceteOnayListesiSelectByReceteNoTransaction>(new MedulaReceteReceteNoRequest { ReceteNo = receteNo}) as MedulaReceteKontroluListSelectByReceteNoResponse;
            // The same approval query is used; here the list is returned, or a new empty list when
            // the call fails.
            if (response != null && response.IsTransactionSuccess)
            {
                return response.MedulaReceteOnayListesi;
            }
            return new List<MedulaReceteOnayObjects>();
        }



        public static List<ralsarel_view_medula_recete_ozet_kalem> GetReceteOzetKalemBilgi(string faturaid)
        {
            MedulaReceteOzetKalemSelectRequest request = new MedulaReceteOzetKalemSelectRequest();
            request.ForceExecute = true;
            // FaturaId is sent as a string. The method returns null when the call fails or when
            // the item list is null.
            request.FaturaId = faturaid;
            var response = CallTransaction<MedulaReceteOzetKalemSelectTransaction>(request) as MedulaReceteOzetKalemSelectResponse;
            if (response != null && response.IsTransactionSuccess && response.ReceteKalemList != null)
            {
                return response.ReceteKalemList;
            }
            return null;
        }

        public static ralsarel_tbl_cari_doktor GetDoctorCardbyId(int satisReceteDoktorId)
        {
            var request = new ObjectSelectByIdRequest { id = satisReceteDoktorId };

            // This uses the same transaction as SelectDoktorById, but without ForceExecute and
            // without checking IsTransactionSuccess. Only a null response or a null item gives
            // null.
            var response = CallTransaction<DoctorCurrentSelectByIdTransaction>(request) as ObjectSelectByIdResponse;
            if (response != null && response.SelectedByIdItem != null)
            {
                return response.SelectedByIdItem as ralsarel_tbl_cari_doktor;
            }
            return null;
        }

        /// <summary>
        ///     medulada olup  ürün kartında olmayan ürünler veritabanına insert edilip id si dönüyor
        /// </summary>
        /// <param name="newProduct"></param>
        public static int InsertNewProduct(ralsarel_tbl_mustahzar_temel newProduct)
        {
            var ProductInsertResponse = CallTransaction<ProductInsertTransaction>(
                new ObjectInsertRequest { InsertItem = newProduct }) as ObjectInsertResponse;
            // On success the method returns the urun_id of the inserted item; when the insert
            // reports failure it returns 0.
            if (ProductInsertResponse.IsTransactionSuccess)
            {
                return (ProductInsertResponse.InsertedItem as ralsarel_tbl_mustahzar_temel).urun_id;
            }
            return 0;
        }



        public static List<ralsarel_tbl_cari_hareket_v2> SatisGecmisCariHareketlerGetir(int satisFaturaId)
        {
            var response =
                CallTransaction<SatisCariHareketSelectBySatisIdTransaction>(new ObjectSelectByIdRequest { id = satisFaturaId })
                    as ObjectSelectByIdResponse;
            // There are three outcomes: null when the call fails, an empty list when it succeeds
            // with no item, and otherwise the item cast to the list type, which is null if the
            // item is of another type.
            if (response == null || !response.IsTransactionSuccess)
            {
                return null;
            }
            if (response.SelectedByIdItem == null)
            {
                return new List<ralsarel_tbl_cari_hareket_v2>();
            }
            return response.SelectedByIdItem as List<ralsarel_tbl_cari_hareket_v2>;
        }

        public static decimal SatisOdenecekTutarHesapla(SatisFaturaInsertRequest request)
        {
            var odenecekTutar = default(decimal);
            // The amount payable is fiyat_farki plus the two elden shares, plus hasta_katilim_payi
            // only when ilac_katilim_payi_elden is set. For example, 5 + 3 + 2 gives 10, and with
            // the flag set and a hasta_katilim_payi of 4 the result is 14. GenerateCariHareket
            // repeats this sum inline.
            odenecekTutar = request.SatisRecete.fiyat_farki + request.SatisRecete.mua_kat_payi_elden +
                            request.SatisRecete.rec_kat_payi_elden;
            if (request.SatisRecete.ilac_katilim_payi_elden)
            {
                odenecekTutar += request.SatisRecete.hasta_katilim_payi;
            }
            return odenecekTutar;
        }

        /// <summary>
        /// The request is taken by ref, but only its members are changed; the reference itself is
        /// never replaced.
        /// </summary>
        public static void GenerateCariHareket(ref SatisFaturaInsertRequest request)
        {
            // An existing sale, meaning an id above 0, gets no movement: HastaCariHareketKaydet
            // becomes false and nothing is added to CariHareket.
            if (request.SatisFaturaBilgi.id > 0)
            {
                request.HastaCariHareketKaydet = false;
                return;
            }
            var cariHareket = new ralsarel_tbl_cari_hareket_v2();

            // When mdl_kayit_sonrasi_hareket_aktarimi is 0, the movement keeps its default fields
            // apart from islem_tipi, and it is still added below.
            if (EczaneAyarlari.Ayarlar.mdl_kayit_sonrasi_hareket_aktarimi != 0)
            {
                cariHareket.tarih = DateTime.Now;
                cariHareket.cari_id = request.SatisFaturaBilgi.cari_id;
                var tempTutar = default(decimal);
                tempTutar = request.SatisRecete.fiyat_farki + request.SatisRecete.mua_kat_payi_elden +
                            request.SatisRecete.rec_kat_payi_elden;
                if (request.SatisRecete.ilac_katilim_payi_elden)
                {
                    tempTutar += request.SatisRecete.hasta_katilim_payi;
                }
                cariHareket.islem_tipi = 2;
                cariHareket.borc = tempTutar;
                // With setting 1 the movement is recorded as paid: odeme_tipi is 1, and tutar and
                // toplamNakitAlinan both equal the total. Setting 2, like any other non-zero
                // value, leaves the movement as borc only, with tutar untouched.
                if (EczaneAyarlari.Ayarlar.mdl_kayit_sonrasi_hareket_aktarimi == 1)
                {
                    cariHareket.odeme_tipi = 1;
                    cariHareket.tutar = tempTutar;
                    request.toplamNakitAlinan = tempTutar;
                }
                else if (EczaneAyarlari.Ayarlar.mdl_kayit_sonrasi_hareket_aktarimi == 2)
                {
                    cariHareket.borc = tempTutar;
                }
            }
            cariHareket.islem_tipi = 2;
            // For a new sale, exactly one movement is appended per call, so calling this twice on
            // the same request adds two movements.
            request.CariHareket.Add(cariHareket);

            // HastaCariHareketKaydet is decided in three layers, each later one overriding the
            // earlier: first the display setting, then false when the till is active and receteli
            // satış is hidden from it, then true when the transfer setting is non-zero and the
            // till is either inactive or its screen (RegHelper.KasaEkran) is on.
            request.HastaCariHareketKaydet = EczaneAyarlari.ReceteliSatisKasaEkraniGosterimAyarla(true);
            if (EczaneAyarlari.Ayarlar.kasa_aktif && !EczaneAyarlari.Ayarlar.kasa_aktifken_receteli_satis_kasada_gosterme)
            {
                request.HastaCariHareketKaydet = false;
            }
            if (EczaneAyarlari.Ayarlar.mdl_kayit_sonrasi_hareket_aktarimi != 0)
            {
                if ((EczaneAyarlari.Ayarlar.kasa_aktif && RegHelper.KasaEkran) ||
                    EczaneAyarlari.Ayarlar.kasa_aktif == false)
                {
                    request.HastaCariHareketKaydet = true;
                }
            }
        }

        /// <summary>
        ///     medulada eşleşen ama eysde olmayan ürünlerin stoğu eye dolduruluyor.
        /// </summary>
        /// <param name="barkod"></param>
        public static int GetStokByBarcode(string barkod)
        {
            var filterBarkod = barkod;
            var eczaneId = 0;
            // Only the stok_miktari column is requested, for eczane id 0, with false as the last
            // argument; the barcode is not padded.
            var aramaExpression = new MustahzarAramaDetay { SutunListesi = new List<string> { "stok_miktari" } };
            var urun = UrunlerSelector.UrunByBarkod(filterBarkod, eczaneId, aramaExpression, false);
            // The method returns the first product's stock when any product was counted, and 0
            // otherwise.
            if (urun != null && urun.ToplamAdet > 0)
            {
                return urun.UrunListe[0].stok_miktari;
            }
            return 0;
        }

        public static string GetGuncelBarkod(string barkod)
        {
            var guncelMustahzar = UrunlerSelector.MustahzarTemelByBarkod(barkod);
            // The method returns urun_barkod from the MustahzarTemelByBarkod match, or null when
            // there is no match.
            return guncelMustahzar?.urun_barkod;
        }

        public static DoctorByDipTescilNoResponse DoktorSelectByTescilNo(DoctorByDipTescilNoRequest requestDoktorSelect)
        {
            // This is a pass-through; the reply is null if it is not a
            // DoctorByDipTescilNoResponse.
            var outDoktorSelectTransaction =
                CallTransaction<DoctorCurrentSelectByDiplomaNoTransaction>(requestDoktorSelect) as
                    DoctorByDipTescilNoResponse;
            return outDoktorSelectTransaction;
        }

        public static ObjectInsertResponse InsertDoktor(ObjectInsertRequest request)
        {
            // This is a pass-through insert; the caller's request is sent unchanged.
            var outResponse =
            CallTransaction<DoctorCurrentInsertTransaction>(request) as ObjectInsertResponse;
            return outResponse;
        }

        
        public static RenkliReceteQrConverObjectsResponse ConvertRenkliReceteToQrCode(RenkliReceteQrConverObjectsRequest request)
        {
            // This is a pass-through; the reply is null if it is not a
            // RenkliReceteQrConverObjectsResponse.
            var response =
            CallTransaction<RenkliReceteQrConvertTransaction>(request) as RenkliReceteQrConverObjectsResponse;
                
            return response;
        }
        public static RenkliReceteQrReceteTipObjectsResponse RenkliReceteQrReceteTip(int mustUrunId)
        {
            var request = new RenkliReceteQrReceteTipObjectsRequest { urun_id = mustUrunId };
            // The same transaction as in ConvertRenkliReceteToQrCode is called, but with a
            // different request type, and the reply is cast to the receipt-type response.
            var response =
                CallTransaction<RenkliReceteQrConvertTransaction>(request) as RenkliReceteQrReceteTipObjectsResponse;
            return response;
        }
        
        public static ObjectInsertResponse InsertPatient(ralsarel_tbl_cari_hasta hasta)
        {
            // The patient is wrapped in an ObjectInsertRequest, and the reply is returned after an
            // as cast.
            return CallTransaction<PatientCurrentInsertTransaction>(new ObjectInsertRequest{InsertItem = hasta}) as ObjectInsertResponse;
        }

        public static SatisFaturaInsertRequest ConvertProvizyonToFaturaInsertRequest(
            ProvizyonFatura faturaProvizyon, List<ralsarel_tbl_qr_kod> KarekodList, PageObject RecPageObject)
        {
            var hataliKalemler = new List<ProvizyonFaturaKalem>();
            var request = new SatisFaturaInsertRequest
            {
                IsBrowserOperation = true // urun asistanda basketine eklenenler otomasyonda eksik gözüküyordu tekrar ürünü sildirip geri satışa aldırıyordu.13.07.2021
            };
            var receteliSatisFatura = new ralsarel_tbl_satis_fatura();
            var kalemler = new List<SatisFaturaKalemler>();
            var satisRecete = new ralsarel_tbl_satis_recete();
            var rec = RecPageObject;
            // When there are no provizyon lines, a RenkliReceteException is thrown before any
            // lookup is made.
            if (faturaProvizyon.Kalemler == null || faturaProvizyon.Kalemler.Count == 0)
            {
                throw new RenkliReceteException(
                    "Reçeteye ait kalem bilgisi alınamamıştır. Lütfen reçeteyi tekrar kaydetmeyi deneyiniz.");
            }
            foreach (var provizyonKalem in faturaProvizyon.Kalemler)
            {
                // Lines priced at 0 or below are collected but still processed. The exception for
                // them is raised only after the loop, so one message lists every such barcode,
                // joined with ", ".
                if (provizyonKalem.Tutar <= 0)
                {
                    hataliKalemler.Add(provizyonKalem);
                }
                var kalem = new ralsarel_tbl_satis_fatura_kalem();
                // A line whose barcode matches no product is skipped without an error: no sale
                // line is added, but its Tutar × Adet still counts in every total computed after
                // the loop.
                var mustahzar = GetMustahzarByBarcode(provizyonKalem.Barkod);
                if (mustahzar != null)
                {
                    // The price record for the provizyon date only supplies the KDV rate; the
                    // selling price itself comes from the provizyon line.
                    var fiyatListesi = TariheGoreFiyatDetayGetir(mustahzar.urun_id, faturaProvizyon.Tarih);
                    // Null QR entries are dropped before the Contains check, which would otherwise
                    // throw. KarekodList is reassigned on every matched line, but the same
                    // ralsarel_tbl_qr_kod objects are kept, so setting urun_id is visible to the
                    // caller.
                    KarekodList = KarekodList.Where(x => x != null).ToList();
                    // Contains matches the barcode anywhere inside global_ticaret_numarasi, so
                    // every QR whose GTIN contains the barcode as a substring receives this
                    // product's id.
                    foreach (var karekod in KarekodList.Where(x => x.global_ticaret_numarasi.Contains(provizyonKalem.Barkod)))
                    {
                        karekod.urun_id = mustahzar.urun_id;
                    }
                    kalem.urun_id = mustahzar.urun_id;
                    kalem.yazilan_adet = provizyonKalem.Adet;
                    kalem.verilen_adet = provizyonKalem.Adet;
                    kalem.yazili_ilac = mustahzar.urun_id;
                    kalem.ilac_baslangic_tarihi = faturaProvizyon.Tarih;
                    kalem.raporlu = faturaProvizyon.Raporlu;
                    kalem.urun_gecerli_psf_fiyat = mustahzar.eczane_fiyat;
                    kalem.gecerli_kdv_orani = fiyatListesi.kdv;
                    // The gross amount is Tutar × Adet. The patient pays 100% of it and the
                    // institution 0%, because provizyon sales are recorded as paid entirely by the
                    // patient.
                    kalem.toplam_iskontosuz_tutar = provizyonKalem.Tutar * provizyonKalem.Adet;
                    // The discount rate is Iskonto as a percentage of the unit Tutar, while the
                    // amount subtracted below is Iskonto itself. For example, a Tutar of 50 and an
                    // Iskonto of 5 give a rate of 10.
                    kalem.satir_iskontosu_oran = provizyonKalem.Tutar != 0
                        ? (provizyonKalem.Iskonto / provizyonKalem.Tutar) * 100
                        : 0;
                    kalem.satir_iskontosu_tutar = provizyonKalem.Iskonto;
                    kalem.kurum_payi_oran = 0;
                    kalem.hasta_payi_oran = 100;
                    kalem.kurum_payi_tutar = 0;
                    kalem.hasta_payi_tutar = provizyonKalem.Tutar * provizyonKalem.Adet;
                    // The brut after discount is the gross minus Iskonto, rounded to 2 places. For
                    // example, a Tutar of 100, an Adet of 2 and an Iskonto of 10 give 190.
                    kalem.genel_iskonto_sonrasi_toplam_brut_tutar =
                        RoundHelper.RoundToDecimal((kalem.toplam_iskontosuz_tutar - kalem.satir_iskontosu_tutar), 2);
                    kalem.satir_iskontolu_brut_tutar = kalem.genel_iskonto_sonrasi_toplam_brut_tutar;
                    kalem.kki_oran = 0;
                    kalem.kki_tutar = 0;
                    // The net amount removes KDV from the brut: brut / (100 + kdv) × 100, rounded
                    // to 2 places. For example, a brut of 190 with a kdv of 10 gives 172.73.
                    kalem.genel_iskonto_sonrasi_toplam_net_tutar =
                        RoundHelper.RoundToDecimal((kalem.genel_iskonto_sonrasi_toplam_brut_tutar/
                                                    (100 + kalem.gecerli_kdv_orani)*100), 2);
                    // This divides the net total by the quantity given. Example: 172.72 / 2 =
                    // 86.36.
                    kalem.net_birim_tutar =
                        RoundHelper.RoundToDecimal((kalem.genel_iskonto_sonrasi_toplam_net_tutar/kalem.verilen_adet), 2);
                    kalem.secilmis_satis_fiyati = provizyonKalem.Tutar;
                    var kalemFatura = new SatisFaturaKalemler
                    {
                        SatisKalemBilgi = kalem
                    };

                    kalemler.Add(kalemFatura);
                }
            }

            if (hataliKalemler.Count > 0)
            {
                throw new RenkliReceteException("Reçete aktarılamadı. Reçetedeki [" +
                                                string.Join(", ", hataliKalemler.Select(x => x.Barkod)) +
                                                "] barkodlu ürünlerin fiyatı tanımlı değildir. Lütfen ürün kartlarından fiyat düzenlemesini yapınız.");
            }

            // Header fields: islem_tipi is 4, the sale date is now, and the patient is both cari
            // and hasta. There is no KDV, discount or institution share, and medulali is false, so
            // the institution part of InsertOrUpdateBill's guard does not apply.
            receteliSatisFatura.islem_tipi = 4;
            receteliSatisFatura.satis_tarih = DateTime.Now;
            receteliSatisFatura.cari_id = faturaProvizyon.Hasta.id;
            receteliSatisFatura.aciklama = "";
            receteliSatisFatura.recete_turu = faturaProvizyon.ReceteTuru;
            receteliSatisFatura.iskontosuz_tutar =
                faturaProvizyon.Kalemler.Sum(x => x.Tutar*x.Adet); //kamu payı + hasta payı olarak geliyor 02.12.2020
            receteliSatisFatura.satis_oran_iskonto = 0;
            // iskontosuz_tutar, hasta_payi and the five recete totals below are all the same sum
            // of Tutar × Adet over all provizyon lines, including lines whose barcode matched no
            // product.
            receteliSatisFatura.hasta_payi = faturaProvizyon.Kalemler.Sum(x => x.Tutar*x.Adet);
            receteliSatisFatura.kurum_payi = 0;
            receteliSatisFatura.satis_tutar_iskonto = 0;
            receteliSatisFatura.toplam_brut_fiyat = receteliSatisFatura.iskontosuz_tutar;
            receteliSatisFatura.kdv_tutar = 0;
            receteliSatisFatura.receteli = true;
            receteliSatisFatura.hasta_id = receteliSatisFatura.cari_id;
            receteliSatisFatura.medulali = false;
            receteliSatisFatura.toplam_fark = 0;

            satisRecete.hasta_id = receteliSatisFatura.hasta_id;

            satisRecete.ilac_katilim_payi_elden = true;
            // The institution is chosen by name similarity through MedulaKurumGetir. Without
            // rec.kurum the id is 0, and when no name scores above 0 the empty record returned
            // also carries id 0.
            satisRecete.kurum_id = rec.kurum != null ? MedulaKurumGetir(rec.kurum).id : 0;
            satisRecete.ilac_alim_tarihi = faturaProvizyon.Tarih;
            satisRecete.recete_tarihi = faturaProvizyon.Tarih;
            satisRecete.islem_tarihi = faturaProvizyon.Tarih;
            satisRecete.protokol_no = RecPageObject.protokolno;
            satisRecete.erecete_no = RecPageObject.ereceteno;
            // The doctor fields use ?., so a missing doctor leaves them null and sets doktor_id to
            // 0.
            satisRecete.doktor_diploma_tescil_no = faturaProvizyon.Doktor?.doktor_diploma_tescil_no;
            satisRecete.doktor_tipi = faturaProvizyon.Doktor?.doktor_tipi;
            satisRecete.doktor_diploma_no = faturaProvizyon.Doktor?.doktor_diploma_no;
            satisRecete.doktor_id = faturaProvizyon.Doktor == null ? 0 : faturaProvizyon.Doktor.id;
            satisRecete.hasta_ad_soyad = faturaProvizyon.Hasta.adi + " " + faturaProvizyon.Hasta.soyadi;
            satisRecete.raporlu = faturaProvizyon.Raporlu;
            satisRecete.majistral = faturaProvizyon.Majistral;
            // islem_no comes from RecPageObject.receteno. The existence check below and both
            // bill-saving methods look records up by this value.
            satisRecete.islem_no = RecPageObject.receteno;
            satisRecete.recete_turu = faturaProvizyon.ReceteTuru;
            //Burası provizyondan geliyord
            satisRecete.hasta_katilim_payi = faturaProvizyon.Kalemler.Sum(x => x.Tutar*x.Adet);

            satisRecete.toplam_tutar = faturaProvizyon.Kalemler.Sum(x => x.Tutar*x.Adet);
            satisRecete.il_katki_payi = faturaProvizyon.Kalemler.Sum(x => x.Tutar*x.Adet);
            satisRecete.odenecek_tutar = faturaProvizyon.Kalemler.Sum(x => x.Tutar*x.Adet);
            satisRecete.hasta_toplam_tutar = faturaProvizyon.Kalemler.Sum(x => x.Tutar*x.Adet);

            satisRecete.hasta_turu = 1;

            satisRecete.manuel_recete = false;

            // Reports are copied only when Raporlu is set. ProvizyonRapor is then iterated
            // directly, and each report keeps its own patient id.
            if (faturaProvizyon.Raporlu)
            {
                request.HastaRaporlar = new List<ralsarel_tbl_hasta_raporlar>();
                foreach (var rapor in faturaProvizyon.ProvizyonRapor)
                {
                    var hastaRapor = new ralsarel_tbl_hasta_raporlar
                    {
                        hasta_id = rapor.Hasta.id,
                        rapor_bitis_tarihi = rapor.RaporBitisTarihi,
                        rapor_no = rapor.RaporNo,
                        rapor_tarihi = rapor.RaporTarihi,
                        tani = rapor.Tani
                    };

                    request.HastaRaporlar.Add(hastaRapor);
                }
            }
            request.SatisFaturaBilgi = receteliSatisFatura;
            request.SatisKalemler = kalemler;
            request.SatisRecete = satisRecete;

            // This checks whether a sale already exists for this prescription number, without
            // setting ForceExecute.
            var medulaResponse =
                CallTransaction<FaturaControlTransaction>(new FaturaControlRequest
                {
                    ReceteNo = request.SatisRecete.islem_no
                }) as FaturaControlResponse;

            // If a sale exists, its RalsarelId becomes the request's sale id. Because that id is
            // above 0, a later GenerateCariHareket on this request adds no movement. The result of
            // CariHareketSelectSumTransaction is discarded.
            if (medulaResponse.IsExistOrUpdated)
            {
                var selectRequest = new ObjectSelectByIdRequest();
                request.SatisFaturaBilgi.id = medulaResponse.RalsarelId;
                selectRequest.id = medulaResponse.RalsarelId;
                CallTransaction<CariHareketSelectSumTransaction>(selectRequest);
            }
            return request;
        }

        /// <summary>
        /// Picks the institution whose upper-cased name shares the highest percentage of exact
        /// words with kurumAdi. If no institution scores above 0, the result is a new, empty
        /// ralsarel_tbl_cari_kurum whose id is the default 0, not null. On equal scores the first
        /// institution in the list wins.
        /// </summary>
        private static ralsarel_tbl_cari_kurum MedulaKurumGetir(string kurumAdi)
        {
            var kurumlar = Kurumlar.KurumListesi;
            var enUygunKurum = new ralsarel_tbl_cari_kurum();
            double maxUygun = 0;
            var kurumunAdi = UppercaseHelper.ToUpperCaseString(kurumAdi);
            foreach (var kurum in kurumlar)
            {
                double wordsRatio, realWordsRatio;
                var kayitliKurumAdi = UppercaseHelper.ToUpperCaseString(kurum.kurumadi);
                // The choice uses only wordsRatio, the share of exact word matches over the
                // shorter name's word count. For example, KURUM MERKEZ against ILCE KURUM MERKEZ
                // matches both words of the shorter name and scores 100.
                GetSimilarityRatio(kurumunAdi, kayitliKurumAdi, out wordsRatio, out realWordsRatio);
                if (wordsRatio > maxUygun)
                {
                    maxUygun = wordsRatio;
                    enUygunKurum = kurum;
                }
            }
            return enUygunKurum;
        }

        /// <summary>
        ///     Kütüphane üzerinden Levanshtein Distance algoritmalarıyla incelenip -kurum adı hastalık olma ihtimali kontrol
        ///     ediliyor
        /// </summary>
        /// <param name="s"></param>
        /// <param name="t"></param>
        /// <returns></returns>
        private static int LevenshteinDistance(string s, string t)
        {
            // This is the classic edit-distance table: d[i, j] is the cost of turning the first i
            // characters of s into the first j characters of t.
            var n = s.Length;
            var m = t.Length;
            var d = new int[n + 1,m + 1];

            // If either string is empty, the distance is the other string's length, and the table
            // is not filled.
            if (n == 0)
            {
                return m;
            }
            if (m == 0)
            {
                return n;
            }
            // Row 0 and column 0 hold the costs of pure deletions and insertions, 0..n and 0..m.
            // These loops have empty bodies; the assignment happens in the iterator clause.
            for (var i = 0; i <= n; d[i, 0] = i++)
            {
            }
            for (var j = 0; j <= m; d[0, j] = j++)
            {
            }
            for (var i = 1; i <= n; i++)
            {
                for (var j = 1; j <= m; j++)
                {
                    // Each cell takes the cheapest of deleting, inserting or substituting, and
                    // substitution is free when the characters are equal. The comparison is by
                    // exact char, so case matters; MedulaKurumGetir upper-cases both names first.
                    // For example, KURUM against KURAM gives 1.
                    var cost = t[j - 1] == s[i - 1] ? 0 : 1;
                    d[i, j] = Math.Min(Math.Min(d[i - 1, j] + 1, d[i, j - 1] + 1), d[i - 1, j - 1] + cost);
                }
            }
            return d[n, m];
        }

        private static void GetSimilarityRatio(string fullString1, string fullString2, out double wordsRatio,
            out double realWordsRatio)
        {
            var sum = 0.0;
            // Words are split on the space character only, and empty entries are dropped, so tabs
            // or other whitespace stay inside words.
            var words1 = fullString1.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            var words2 = fullString2.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            // words1 is made the longer list, so that each of its words can be paired with a word
            // of words2.
            if (words1.Length < words2.Length)
            {
                var swap = words2;
                words2 = words1;
                words1 = swap;
            }
            // If the shorter list has no words, which happens when either string is blank, both
            // ratios are 0.
            if (words2.Length == 0)
            {
                wordsRatio = 0;
                realWordsRatio = 0;
                return;
            }

            var calculatedDiffLettersForWords = new int[words1.Length, words2.Length];
            var minDiffWordIndex = new int[words1.Length];
            for (var i = 0; i < words1.Length; i++)
            {
                for (var j = 0; j < words2.Length; j++)
                {
                    // Every cell starts at 1000, and the later code treats that value as "taken or
                    // unusable" when pairing words.
                    calculatedDiffLettersForWords[i, j] = 1000;
                }
                minDiffWordIndex[i] = -1;
            }


            var countExactWord = 0;

            for (var i = 0; i < words1.Length; i++)
            {
                var word1 = words1[i];
                for (var j = 0; j < words2.Length; j++)
                {
                    var word2 = words2[j];
                    var diffLetter = LevenshteinDistance(word1, word2);
                    calculatedDiffLettersForWords[i, j] = diffLetter;

                    // For each word of the longer name, the index of its closest word in the
                    // shorter name is remembered; when distances are equal, the earlier index is
                    // kept.
                    if (minDiffWordIndex[i] == -1 || calculatedDiffLettersForWords[i, minDiffWordIndex[i]] > diffLetter)
                    {
                        minDiffWordIndex[i] = j;
                    }
                }
            }

            // This loop resolves clashes. When two longer-name words pick the same shorter-name
            // word, the one with the larger distance loses; on equal distance the later one loses.
            // The loser's cell is set to 1000 and it re-picks its best remaining word, then the
            // scan restarts from 0 through i = -1. Each restart follows one more cell being set to
            // 1000, so the loop ends.
            for (var i = 0; i < words1.Length; i++)
            {
                if (calculatedDiffLettersForWords[i, minDiffWordIndex[i]] != 1000)
                {
                    for (var j = i + 1; j < words1.Length; j++)
                    {
                        if ((calculatedDiffLettersForWords[j, minDiffWordIndex[j]] != 1000) &&
                            (minDiffWordIndex[i] == minDiffWordIndex[j]))
                        {
                            if (calculatedDiffLettersForWords[i, minDiffWordIndex[i]] <=
                                calculatedDiffLettersForWords[j, minDiffWordIndex[j]])
                            {
                                calculatedDiffLettersForWords[j, minDiffWordIndex[j]] = 1000;
                                var iMinIndex = -1;
                                var iMin = 1000;
                                // The re-pick takes the row minimum. If every cell in the row is
                                // 1000, index 0 is chosen with value 1000, and that word then
                                // counts as unmatched.
                                for (var j2 = 0; j2 < words2.Length; j2++)
                                {
                                    if ((iMinIndex == -1) || (iMin > calculatedDiffLettersForWords[j, j2]))
                                    {
                                        iMinIndex = j2;
                                        iMin = calculatedDiffLettersForWords[j, j2];
                                    }
                                }
                                minDiffWordIndex[j] = iMinIndex;
                            }
                            else
                            {
                                calculatedDiffLettersForWords[i, minDiffWordIndex[i]] = 1000;
                                var iMinIndex = -1;
                                var iMin = 1000;
                                for (var j2 = 0; j2 < words2.Length; j2++)
                                {
                                    if ((iMinIndex == -1) || (iMin > calculatedDiffLettersForWords[i, j2]))
                                    {
                                        iMinIndex = j2;
                                        iMin = calculatedDiffLettersForWords[i, j2];
                                    }
                                }
                                minDiffWordIndex[i] = iMinIndex;
                            }
                            i = -1;
                            break;
                        }
                    }
                }
            }


            // An unmatched word adds its full length to sum, and a matched word adds its edit
            // distance; a distance of 0 is counted as an exact word.
            for (var i = 0; i < words1.Length; i++)
            {
                if (calculatedDiffLettersForWords[i, minDiffWordIndex[i]] == 1000)
                {
                    sum += words1[i].Length;
                }
                else
                {
                    sum += calculatedDiffLettersForWords[i, minDiffWordIndex[i]];
                    if (calculatedDiffLettersForWords[i, minDiffWordIndex[i]] == 0)
                    {
                        countExactWord++;
                    }
                }
            }

            var totalWordLengthForAllWords =
                (fullString1.Replace(" ", "").Length > fullString2.Replace(" ", "").Length)
                    ? fullString1.Replace(" ", "").Length
                    : fullString2.Replace(" ", "").Length;
            if (sum > totalWordLengthForAllWords)
            {
                sum = totalWordLengthForAllWords;
            }

            // Both ratios are percentages of exact words: wordsRatio divides by the shorter list's
            // word count and realWordsRatio by the longer list's. For example, 2 exact words with
            // 2 and 3 words give 100 and 66.67.
            wordsRatio = ((double) countExactWord)/((double) words2.Length)*100;
            realWordsRatio = ((double) countExactWord)/((double) words1.Length)*100;
        }

        public static List<SatisFaturaKalemler> ReceteSatisBilgileri(string eReceteNo, string receteNo)
        {
            // The e-prescription number and the prescription number are both sent in
            // EReceteNoList, so lines matching either one come back from a single call. On failure
            // the method returns an empty list.
            var responseRequest =
                CallTransaction<SatisFaturaKalemListSelectByEReceteNoTransaction>(
                            new SatisFaturaSelectByEReceteNoRequest { EReceteNoList = new List<string>() { eReceteNo, receteNo } }) as
                    SatisFaturaKalemGetByFaturaIdResponse;
            if (responseRequest != null && responseRequest.IsTransactionSuccess)
            {
                return responseRequest.SatisFaturaKalemler;
            }
            return new List<SatisFaturaKalemler>();
        }

        public static SatisFaturaInsertResponse RenkliReceteInsertOrUpdateBill(SatisFaturaInsertRequest request)
        {
            // This uses the same guard as InsertOrUpdateBill, but logs a warning. After the guard,
            // the not-transferred bookkeeping is skipped and the transaction's reply is returned
            // directly, which may be null.
            if ((request.SatisFaturaBilgi.medulali && request.SatisRecete.kurum_id == 0) ||
                string.IsNullOrEmpty(request.SatisRecete.islem_no) || request.SatisRecete.islem_no == "0")
            {
                log.Warn("[RenkliReceteInsertOrUpdateBill] reçete işlem no bilgisi boş(0) veya medulalı reçetenin kurum bilgisi yoktur.");
                return new SatisFaturaInsertResponse();
            }
            request.ForceExecute = true;
            // An existing record for islem_no selects the update transaction with isMedulaUpdate
            // set; otherwise the sale is inserted.
            if (CheckIsRXInserted(request.SatisRecete.islem_no))
            {
                request.isMedulaUpdate = true;
                var insertResponse =
                    CallTransaction<SatisFaturaUpdateTransaction>(request) as
                        SatisFaturaInsertResponse;
                return insertResponse;
            }

            var insertResponseNew =
                CallTransaction<SatisFaturaInsertTransaction>(request) as
                    SatisFaturaInsertResponse;
            return insertResponseNew;
        }

        public static SatisFaturaInsertRequest RenkliReceteOdemeYap(SatisFaturaInsertRequest request,
            List<ralsarel_tbl_qr_kod> KarekodList)
        {
            // If there is at least one QR code, the request is marked as having QR codes selected.
            if (KarekodList.Any())
            {
                request.isKarekodSecildiMi = true;
            }

            // Existing QR records are fetched by serial number in a single call.
            var karekodListBySeriNo = KarekodList.Select(x => x.seri_numarasi).ToList();

            var responseList =
                CallTransaction<QrCodeSelectListBySeriNoListTransactions>(
                    new QrCodeSelectListBySeriNoRequest
                    {
                        SeriNoList = karekodListBySeriNo
                    }) as QrCodeSelectListBySeriNoResponse;

            // A null result list is replaced with an empty one, so that the search below can run.
            if (responseList.QrCodeList == null)
            {
                responseList.QrCodeList = new List<ralsarel_tbl_qr_kod>();
            }

            foreach (var ralsarelTblQrKod in KarekodList)
            {
                // A stored record matches only when both the serial and the GTIN are equal. On a
                // match, the stored qr_code_id is copied onto the caller's object.
                var kayitliQrKod = responseList.QrCodeList.FirstOrDefault(x => x.seri_numarasi == ralsarelTblQrKod.seri_numarasi && x.global_ticaret_numarasi == ralsarelTblQrKod.global_ticaret_numarasi);
                if (kayitliQrKod!=null)
                {
                    ralsarelTblQrKod.qr_code_id = kayitliQrKod.qr_code_id;
                }
                else
                {
                    // Codes that are not stored yet are inserted one call at a time, and the reply
                    // is not read, so their qr_code_id on the caller's object is not updated here.
                    CallTransaction<AlisQRKodInsertTransaction>(
                        new AlisQRKodInsertRequest { QRKodList = new List<ralsarel_tbl_qr_kod> { ralsarelTblQrKod } });
                }
            }
            foreach (var kalem in request.SatisKalemler)
            {
                // Each line takes up to verilen_adet codes with its urun_id, in list order, and
                // those codes are removed from the caller's KarekodList, so no code is given to
                // two lines. The urun_id values come from ConvertProvizyonToFaturaInsertRequest.
                // For example, a verilen_adet of 2 with three matching codes takes the first two
                // and leaves one.
                var selectedKalemQrKod = KarekodList.Where(x => x.urun_id == kalem.SatisKalemBilgi.urun_id).Take(kalem.SatisKalemBilgi.verilen_adet).ToList();
                foreach (var qrKod in selectedKalemQrKod)
                {
                    KarekodList.Remove(qrKod);
                }
                kalem.QrCodeList = selectedKalemQrKod;
                kalem.QrCodeIdList = selectedKalemQrKod.Select(x => x.qr_code_id).ToList();
            }

            return request;
        }


        /// <summary>
        ///     02.07.2017 karekod kontrolu yapar
        /// </summary>
        /// <param name="qrKodList"></param>
        /// <param name="SatisFaturaId"></param>
        /// <param name="CariId"></param>
        /// <returns></returns>
        public static List<ralsarel_tbl_qr_kod> SatisCheckList(List<ralsarel_tbl_qr_kod> qrKodList, int SatisFaturaId, int CariId)
        {
            // The method returns the codes that the control transaction marks as unsuitable for
            // this sale and cari.
            var result =
                CallTransaction<SatisQrKodControlTransaction>(
                    new SatisQrKodControlRequest
                    {
                        SatisQrKodList = qrKodList,
                        SatisId = SatisFaturaId,
                        CariId = CariId
                    }) as
                    SatisQrKodControlResponse;
            return result.UygunOlmayanQrList;
        }

        public static int SatisFaturaIdDondur(string receteNo)
        {
            var returnResult = -1;
            // The method returns -1 when the number is empty or no sale is found. Unlike
            // CheckSellIsExist, "0" is not rejected before the call, and ForceExecute is not set.
            if (!string.IsNullOrEmpty(receteNo))
            {
                var transactionRequestKontrol =
                    CallTransaction<SatisFaturaIdSelectByIslemNoTransaction>(
                        new SatisFaturaIdSelectByIslemNoRequest {ReceteNo = receteNo}) as
                        SatisFaturaIdSelectByIslemNoResponse;
                if (transactionRequestKontrol.IsTransactionSuccess)
                {
                    if (transactionRequestKontrol.FaturaId > 0)
                    {
                        returnResult = transactionRequestKontrol.FaturaId;
                    }
                }
            }

            return returnResult;
        }

        public static ITSCheckStatusResponse ITSKontrol(List<ralsarel_tbl_qr_kod> qrKodList)
        {
            // The check goes through ITSCallTransaction rather than CallTransaction, with TimeOut
            // set to 3000.
            return ITSCallTransaction<ItsCheckStatusTransaction>(
                            new ITSCheckStatusRequest() { TimeOut = 3000, QrKodList = qrKodList }) as ITSCheckStatusResponse;
        }

        public static List<ralsarel_tbl_qr_kod> GetQrDetail(List<ralsarel_tbl_qr_kod> requestQrKodList)
        {
            var qrKodList = new List<ralsarel_tbl_qr_kod>();
            var morEczaneKarekodList =
                CallTransaction<QrCodeSelectByQrInfoListTransaction>(
                    new QrKodSelectWithInfoListRequest
                    {
                        QrKodList = requestQrKodList
                    }) as QrKodSelectWithInfoListResponse;
            // Stored details come first in the result. Any requested code whose GTIN plus serial
            // was not found among them is then appended as given, so every such pair appears at
            // least once.
            if (morEczaneKarekodList != null && morEczaneKarekodList.IsTransactionSuccess &&
                morEczaneKarekodList.QRKodList != null)
            {
                qrKodList.AddRange(morEczaneKarekodList.QRKodList);
            }

            foreach (var qrKod in requestQrKodList)
            {
                if (
                    !qrKodList.Any(
                        x =>
                            x.global_ticaret_numarasi == qrKod.global_ticaret_numarasi &&
                            x.seri_numarasi == qrKod.seri_numarasi))
                {
                    qrKodList.Add(qrKod);
                }
            }
            return qrKodList;
        }

        /// <summary>
        ///     12.07.2017 TCKN üzerinden cari hasta bilgilerini çeker
        /// </summary>
        /// <param name="tckn"></param>
        /// <returns></returns>
        public static ralsarel_tbl_cari_hasta ReceteSahibiniGetir(string tckn)
        {
            var result =
                    CallTransaction<PatientCurrentSelectByTCKNTransaction>(new PatientBtTCKNRequest { tckn = tckn }) as PatientBtTCKNResponse;
            if (result != null && result.IsTransactionSuccess)
            {
                var hasta = result.hasta_bilgi;
                // Unlike GetPatient, a missing patient or an id of 0 gives null.
                if (hasta == null || hasta.id == 0)
                {
                    return null;
                }
                return hasta;
            }
            return null;
        }

        public static List<HastaInfo> ReceteTeslimAlanGetir(int cariId)
        {
            var responseList =
                CallTransaction<MedulaTeslimAlanSelectByHastaTransaction>(
                    new ObjectSelectByIdRequest { id = cariId }) as HastaInfoListResponse;

            // The method returns null when the call fails, not an empty list.
            if (responseList != null && responseList.IsTransactionSuccess)
            {
                return responseList.HastaBilgisiListesi;
            }
            return null;
        }

        /// <summary>
        ///     03.01.2017 hastanın geçmiş satış özet bilgisini getirir.
        /// </summary>
        /// <returns></returns>
        public static ralsarel_view_hasta_gecmis_satislar_ozet HastaOzetBilgiGetir(int hasta_id)
        {
            var request = new HastaBilgiRequest();
            request.hasta_id = hasta_id;
            // An id of 0 or below skips the call and returns null, and every failure path also
            // returns null.
            if (hasta_id > 0)
            {
                var response = CallTransaction<HastaBilgiSelectTransaction>(request) as HastaBilgiResponse;
                if (response != null && response.IsTransactionSuccess)
                {
                    if (response.HastaGecmisSatislarOzet == null)
                    {
                        return null;
                    }
                    return response.HastaGecmisSatislarOzet;
                }
            }
            return null;
        }

        /// <summary>
        ///     05.01.2017 Satış Faturasına ait Karekod listesini getirir.
        /// </summary>
        /// <param name="satisFaturaId"></param>
        /// <returns></returns>
        public static List<ralsarel_tbl_qr_kod> SatisKarekodListesiGetir(int satisFaturaId)
        {
            // A non-positive sale id returns an empty list without a call.
            if (satisFaturaId <= 0)
            {
                return new List<ralsarel_tbl_qr_kod>();
            }

            var satisKarekodListesi =
                CallTransaction<SatisFaturaQrCodeSelectTransaction>(
                    new ObjectSelectByIdListRequest {IdList = new List<int> {satisFaturaId}}) as
                    ObjectSelectByIdListResponse;
            // The is check guards the cast, so an item of any other type gives an empty list
            // instead of an exception.
            if ((satisKarekodListesi != null) && (satisKarekodListesi.IsTransactionSuccess) &&
                satisKarekodListesi.SelectedByIdListItem is ralsarel_tbl_qr_kod[])
            {
                return (satisKarekodListesi.SelectedByIdListItem as ralsarel_tbl_qr_kod[]).ToList();
            }
            return new List<ralsarel_tbl_qr_kod>();
        }

        public static List<string> MajistralSatisKarekodListesiGetir(string receteNo)
        {
            var result = new List<string>();

            var satisKarekodListesi =
                CallTransaction<MajistralQrSelectTransaction>(
                    new MajistralQrSelectRequest { ReceteNo = receteNo }) as ObjectSelectAllResponse;
            // Each stored record is turned into its code string. On failure or a wrongly typed
            // item the method returns an empty list.
            if ((satisKarekodListesi != null) && (satisKarekodListesi.IsTransactionSuccess) &&
                satisKarekodListesi.SelectedAllItem is ralsarel_tbl_qr_kod[])
            {
                foreach (var qr in (satisKarekodListesi.SelectedAllItem as ralsarel_tbl_qr_kod[]).ToList())
                {
                    result.Add(QRObjectCreateHelper.QRObjectToCode(qr));
                }
            }
            return result;
        }

        public static List<ralsarel_tbl_qr_kod> MajistralSatisKarekodListesiTabloGetir(string receteNo)
        {
            var satisKarekodListesi =
                CallTransaction<MajistralQrSelectTransaction>(
                    new MajistralQrSelectRequest { ReceteNo = receteNo }) as ObjectSelectAllResponse;
            // This runs the same query as MajistralSatisKarekodListesiGetir but returns the
            // records themselves, and it returns null rather than an empty list on failure.
            if ((satisKarekodListesi != null) && (satisKarekodListesi.IsTransactionSuccess) &&
                satisKarekodListesi.SelectedAllItem is ralsarel_tbl_qr_kod[])
            {
                return (satisKarekodListesi.SelectedAllItem as ralsarel_tbl_qr_kod[]).ToList();
            }
            return null;
        }

        /// <summary>
        ///     cari id ye göre ilgili raporlarını getirir
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static List<ralsarel_tbl_hasta_raporlar> SelectRaporById(int id)
        {
            var request = new PatientReportRequest { hastaId = id };
            var response = CallTransaction<PatientReportSelectTransaction>(request) as PatientReportResponse;
            // The method returns null on failure, not an empty list.
            if (response != null && response.IsTransactionSuccess)
            {
                return response.raporList;
            }
            return null;
        }

        /// <summary>
        ///     11.7.2017 Renkli Reçete eczanede olan miad kontrolyapmak için eşzamanlı olarak çalışacak
        /// </summary>
        /// <param name="urun_id"></param>
        /// <returns></returns>
        public static List<ralsarel_tbl_qr_kod> RenkliReceteQrKod(int urun_id)
        {
            var rnd = new ObjectSelectByBulunduguYerRequest();
            var qrKods = new List<ralsarel_tbl_qr_kod>();
            rnd.id = urun_id;
            // The query is limited to the OTOMASYON location and runs through
            // TransactionHelper.Execute instead of CallTransaction.
            rnd.BulunduguYer = ProjectEnums.QrKodTransactionBulunduguYer.OTOMASYON;
            var qrKodResponse = TransactionHelper.Execute<QrCodeSelectByBulunduguYerTransaction>(rnd) as ObjectSelectByBulunduguYerResponse;
            if (qrKodResponse.SelectedByIdListItem != null)
            {
                // The list is returned only when the item can be enumerated as ralsarel_tbl_qr_kod. Any
                // other element type throws in Cast.
                return qrKods =
                    ((System.Collections.IEnumerable)qrKodResponse.SelectedByIdListItem).Cast<ralsarel_tbl_qr_kod>().ToList().ToList();
            }
            // A null item list gives the empty list created above.
            return qrKods;
        }

        public static ralsarel_tbl_cari_kurum KurumBilgiGetir(int id)
        {
            var response =
                CallTransaction<InstitutionCurrentSelectByIdTransaction>(
                    new ObjectSelectByIdRequest { id = id }) as ObjectSelectByIdResponse;
            // The method returns null when the call fails, and also when the item is not an
            // institution record.
            if (response == null || !response.IsTransactionSuccess)
            {
                return null;
            }

            return response.SelectedByIdItem as ralsarel_tbl_cari_kurum;
        }

        public static int MedulaReceteIdGetir(string receteNo)
        {
            var responseRequest =
                CallTransaction<ReceteSelectWithIslemNoTransaction>(
                    new ReceteSelectWithIslemNoObjectsRequest {IslemNo = receteNo}) as
                    ReceteSelectWithIslemNoObjectsResponse;
            // The method returns 0 when no recete record exists for the number or the call fails.
            if (responseRequest != null && responseRequest.IsTransactionSuccess &&
                responseRequest.SatisRecete != null)
            {
                return responseRequest.SatisRecete.id;
            }
            return 0;
        }

        public static bool MedulaReceteDurumGetir(string receteNo)
        {
            var responseRequest =
                CallTransaction<ReceteSelectWithIslemNoTransaction>(
                    new ReceteSelectWithIslemNoObjectsRequest {IslemNo = receteNo}) as
                    ReceteSelectWithIslemNoObjectsResponse;

            // The result is true only when a record exists and kontrol_edildi is set; a missing
            // record reads as not checked.
            return (responseRequest != null && responseRequest.IsTransactionSuccess &&
                    responseRequest.SatisRecete != null && responseRequest.SatisRecete.kontrol_edildi);
        }

        public static void ReceteKontrolEdildiIsaretle(int receteId, string receteNo, bool kontrolEdildiMi)
        {
            // This runs asynchronously and returns before the update finishes, and nothing from
            // the callback reaches the caller.
            CallTransactionAsync<MedulaReceteKontrolEdildiUpdateTransaction>(
                new MedulaReceteKontrolEdildiRequest {ReceteId = receteId, ReceteNo = receteNo, KontrolEdildi = kontrolEdildiMi},
                (sender, args) =>
                {
                    var response = args.TransactionResponse as MedulaReceteKontrolEdildiResponse;

                    if (response != null && response.IsTransactionSuccess)
                    {
                        var temp = "Reçete kontrol " + (kontrolEdildiMi ? "edildi" : "edilmedi") + " olarak işaretlendi";
                    }
                }, null);
        }

        /// <summary>
        ///     Reçeteye not kaydı
        /// </summary>
        /// <param name="not"></param>
        public static void MedulaReceteNotVeOnayiKaydet(ralsarel_tbl_medula_recete_notu not)
        {
            // One timestamp is shared, so the note and its approval carry the same time.
            var now = DateTime.Now;
            not.islem_tarihi = now;
            // The note is inserted first and then an approval for the same recete is inserted with
            // the session user. Both replies are discarded, so the approval call runs whatever
            // happened to the note.
            CallTransaction<MedulaReceteNotuInsertTransaction>(
                new ObjectInsertRequest {InsertItem = not});
            CallTransaction<MedulaReceteOnayInsertTransaction>(
                new MedulaReceteOnayInsertRequest
                {
                    ReceteId = not.recete_id,
                    ReceteNo = not.recete_no,
                    KullaniciId = RalsarelSession.UserId,
                    IslemTarihi = now
                });
        }

        /// <summary>
        ///     Reçeteye ait rapor notlarını getirir
        /// </summary>
        /// <param name="receteNo"></param>
        /// <returns></returns>
        public static List<MdlRaporNotu> MedulaRaporNotuGetir(string receteNo)
        {
            var request = new MedulaSelectByReceteNoRequest {ReceteNo = receteNo};
            // ForceExecute is set. The method returns null when the call fails or the list is
            // empty.
            request.ForceExecute = true;
            var response =
                CallTransaction<MedulaRaporNotSelectByReceteNoTransaction>(request) as
                    MedulaRaporNotSelectByReceteNoResponse;
            if (response != null && response.IsTransactionSuccess)
            {
                if (response.RaporNotList?.Count > 0)
                {
                    var raporNotList = response.RaporNotList;
                    if (raporNotList != null)
                    {
                        return raporNotList;
                    }
                }
            }
            return null;
        }

        /// <summary>
        ///     eRec tipini buton renginden tanır
        /// </summary>
        /// <param name="raporNumarasi"></param>
        /// <returns>MedulaRaporNotu</returns>
        public static MedulaRaporNotu MedulaRaporNotuTipiIcinButonRengiAyarla(string raporNumarasi)
        {
            /*Default - Mavi*/
            var stGeriDondur = new MedulaRaporNotu(string.Empty, "#446CB3", string.Empty);
            // A null or empty report number returns the default object without a call.
            if (!string.IsNullOrEmpty(raporNumarasi))
            {
                var medulaRaporNotuResponse =
                    CallTransaction<MedulaRaporNotSelectByRaporNoTransaction>(
                        new MedulaRaporNotSelectByRaporNoRequest
                        {
                            ForceExecute = true,
                            RaporNoList = new List<string> { raporNumarasi }
                        }) as MedulaRaporNotSelectByRaporNoResponse;
                // A failed call, a null reply or an empty note list also returns the default
                // object.
                if (medulaRaporNotuResponse == null || !medulaRaporNotuResponse.IsTransactionSuccess ||
                    medulaRaporNotuResponse.RaporNotu == null || medulaRaporNotuResponse.RaporNotu.Count == 0)
                {
                    return stGeriDondur;
                }

                if (medulaRaporNotuResponse.RaporNotu.Count > 0)
                {
                    // Only the first note is used. Its text is trimmed and then passed through
                    // ConvertHelper.NewLineToBr.
                    stGeriDondur.RaporNo = medulaRaporNotuResponse.RaporNotu[0].rapor_no;
                    stGeriDondur.Not = ConvertHelper.NewLineToBr(medulaRaporNotuResponse.RaporNotu[0].rapor_notu.Trim());
                    // An unknown rapor_not_tipi keeps the default colour, but the object still
                    // carries the note's number and text.
                    switch (medulaRaporNotuResponse.RaporNotu[0].rapor_not_tipi)
                    {
                        case 0: // 'Zarar' renkli raporlar
                            stGeriDondur.ButonRengi = "#C43A48";
                            break;
                        case 1: // 'Var'
                            stGeriDondur.ButonRengi = "#3E8657";
                            break;
                        case 2: //// 'Uyarı'
                            stGeriDondur.ButonRengi = "#C7A415";
                            break;
                    }
                }
                return stGeriDondur;
            }
            return stGeriDondur;
        }

        /// <summary>
        ///     eReceteNo lar için DB den ön ek getirir
        /// </summary>
        /// <returns></returns>
        public static string EreceteNoPrefixGetir()
        {
            var outPrefix = EczaneAyarlari.Ayarlar.medula_erecete_prefix;
            // An empty setting gives an empty prefix; otherwise PrefixiParcala decides whether the
            // prefix is returned.
            if (string.IsNullOrEmpty(outPrefix))
            {
                return string.Empty;
            }
            return PrefixiParcala(outPrefix);
        }
        private static string PrefixiParcala(string prefixBilgisi)
        {
            try
            {
                // The stored value must be a prefix and a date joined by exactly one hyphen; a
                // prefix that itself contains a hyphen gives an empty result. The prefix is
                // returned only when the date part, read as dd/MM/yyyy in the invariant culture,
                // equals today, so a value stored on any other day gives an empty string.
                var parcalarPrefix = prefixBilgisi.Split(new[] { '-' });
                if (parcalarPrefix.Length == 2)
                {
                    var prefixTarih = DateTime.ParseExact(parcalarPrefix[1], "dd/MM/yyyy",
                        CultureInfo.InvariantCulture);
                    var bugun = DateTime.Now.Date;
                    if (bugun.Equals(prefixTarih.Date))
                    {
                        return parcalarPrefix[0];
                    }
                    return string.Empty;
                }
                else //Biçim tutmadığı için olduğu gibi ön eki döndürme
                {
                    return string.Empty;
                }
            }
            catch (Exception ex)
            {
                // A date part that does not parse makes ParseExact throw. The raw value is logged
                // and an empty string is returned.
                log.Error(
                    "E-Reçete Sorgula sayfasına eklenecek olan e-reçete no ön eki parçalanırken bir hata ile karşılaşıldı. Ön ek:" +
                    prefixBilgisi, ex);

                return string.Empty;
            }
        }

        public static List<MdlTeshis> MedulaUyariKoduGetir(rx Rx)
        {
            // Rx.FileName serves as the prescription number, and ForceExecute is set.
            var request = new MedulaSelectByReceteNoRequest {ReceteNo = Rx.FileName};
            request.ForceExecute = true;

            var teşhisList = new List<MdlTeshis>();
            var response =
                CallTransaction<MedulaUyariKoduSelectByReceteNoTransaction>(
                    request) as MedulaUyariKoduSelectByReceteNoResponse;
            if (response != null && response.IsTransactionSuccess)
            {
                if (response.UyariKoduList?.Count > 0)
                {
                    // Each medicine entry of the rx is matched to warning codes by barcode, after
                    // leading zeros are stripped from both sides, so padded and unpadded forms
                    // compare equal. For example, 00123 and 123 match.
                    foreach (var barkodAdet in GetBarkodListFromRxObject(Rx))
                    {
                        var uyariKodu =
                                    response.UyariKoduList.Where(
                                        t =>
                                            t.urun_barkod != null &&
                                            t.urun_barkod.TrimStart('0').Equals(barkodAdet.Barkod.TrimStart('0')))
                                        .ToList();
                        if (uyariKodu != null && uyariKodu.Count > 0)
                        {
                            // One MdlTeshis is created for each medicine with at least one
                            // matching code, and medicines without any are left out of the result.
                            var temp = new MdlTeshis(Rx.FileName, barkodAdet.IlacAdi, barkodAdet.Barkod,
                                uyariKodu.Select(
                                    t => new MdlTeshisDetay(t.uyari_kodu, t.uyari_kodu_tanim)).ToList());
                            teşhisList.Add(temp);
                        }
                    }
                }
            }
            return teşhisList;
        }

        /// <summary>
        ///     Goruntuleten butonunda rapor bazlı renkleri kontrol eder.
        /// </summary>
        /// <param name="receteNo">Reçete No</param>
        /// <returns></returns>
        public static List<string> MedulaUyariKoduGetir(string receteNo)
        {
            var request = new MedulaSelectByReceteNoRequest {ReceteNo = receteNo};
            request.ForceExecute = true;
            var response =
                CallTransaction<MedulaUyariKoduSelectByReceteNoTransaction>(
                    request) as MedulaUyariKoduSelectByReceteNoResponse;
            if (response != null && response.IsTransactionSuccess)
            {
                if (response.UyariKoduList?.Count > 0)
                {
                    var sonuclar = new List<string>();
                    // Each warning is formatted as "code - text" and duplicates are removed. When
                    // there are none, or the call fails, an empty list is returned.
                    foreach (
                        var sonuc in
                            response.UyariKoduList.Select(t => t.uyari_kodu + " - " + t.uyari_kodu_tanim)
                                .ToList()
                                .Distinct())
                    {
                        sonuclar.Add(sonuc);
                    }
                    return sonuclar;
                }
            }
            return new List<string>();
        }

        /// <summary>
        ///     05.12.2018 Hastaya ait aktif rapor dozunu listeye ekler.
        /// </summary>
        /// <param name="medulaTckn"></param>
        /// <returns></returns>
        public static List<MdlHastaRaporEtkenMadde> MedulaRaporDozGetir(string medulaTckn)
        {
            // The patient is found through CariSelector by TCKN. If no patient is found, null is
            // returned without a query.
            var hasta = CariSelector.CariByTckn(medulaTckn);
            if (hasta == null)
            {
                return null;
            }

            var request = new ObjectSelectByCurrentIdRequest {currentId = hasta.id};
            request.ForceExecute = true;
            var countResponse =
                CallTransaction<MedulaRaporDozSelectByHastaIdTransaction>(
                    request) as ObjectSelectByCurrentIdResponse;
            if (countResponse != null && countResponse.IsTransactionSuccess)
            {
                // Cast requires every element to be an MdlHastaRaporEtkenMadde; any other element
                // makes it throw.
                var receteList =
                    countResponse.SelectedByCurrentIdItems.Cast<MdlHastaRaporEtkenMadde>().ToList();

                if (receteList != null)
                {
                    return receteList;
                }
            }
            return null;
        }

        /// <summary>
        ///     12.12.2018 Tckn, raporu No, sgk koduna göre rapor_doktorlarından bilgileri getirir.
        /// </summary>
        /// <param name="medulaTckn"></param>
        /// <param name="sgkKodu"></param>
        /// <param name="raporNo"></param>
        /// <returns></returns>
        public static List<ralsarel_tbl_hasta_rapor_doktor> MedulaRaporDoktorBilgileriniGetir(string medulaTckn,
            string sgkKodu, string raporNo)
        {
            // The method returns null when the TCKN matches no cari and an empty list when the
            // query fails, so the two cases can be told apart.
            var hasta = CariSelector.CariByTckn(medulaTckn);
            if (hasta == null)
            {
                return null;
            }

            var request = new RaporDoktorInfoRequest
            {
                HastaId = hasta.id,
                SgkKodu = sgkKodu,
                RaporuNo = raporNo
            };
            request.ForceExecute = true;
            var raporDoktorResponse =
                CallTransaction<MedulaRaporDoktorInfoSelectByHastaIdTransaction>(
                    request) as RaporDoktorInfoResponse;
            if (raporDoktorResponse != null && raporDoktorResponse.IsTransactionSuccess)
            {
                return raporDoktorResponse.HastaRaporDoktorListesi;
            }
            return new List<ralsarel_tbl_hasta_rapor_doktor>();
        }

        /// <summary>
        ///     12.12.2018 Tckn, sgk koduna göre rapor_tanılarından bilgileri getirir.
        /// </summary>
        /// <param name="medulaTckn"></param>
        /// <param name="sgkKodu"></param>
        /// <param name="raporNo"></param>
        /// <returns></returns>
        public static List<ralsarel_tbl_hasta_rapor_tani> MedulaRaporTaniBilgileriniGetir(string medulaTckn,
            string sgkKodu, string raporNo)
        {
            // This uses the same scheme as the doctor lookup above: null for an unknown TCKN and
            // an empty list for a failed query.
            var hasta = CariSelector.CariByTckn(medulaTckn);
            if (hasta == null)
            {
                return null;
            }

            var request = new RaporTaniInfoRequest
            {
                HastaId = hasta.id,
                SgkKodu = sgkKodu,
                RaporuNo = raporNo
            };
            request.ForceExecute = true;
            var raporTaniResponse =
                CallTransaction<MedulaRaporTaniInfoSelectByHastaIdTransaction>(
                    request) as RaporTaniInfoResponse;
            if (raporTaniResponse != null && raporTaniResponse.IsTransactionSuccess)
            {
                return raporTaniResponse.HastaRaporTaniListesi;
            }
            return new List<ralsarel_tbl_hasta_rapor_tani>();
        }

        /// <summary>
        ///     11.05.2018 reçete numarasına göre detayları listeye çevirir
        /// </summary>
        /// <param name="receteNo"></param>
        /// <returns></returns>

        public static List<ralsarel_tbl_satis_fatura_kalem> MedulaKalemBilgiGetir(string receteNo)
        {
            // A null, empty or "0" number gives an empty list, and so does a failed call.
            if (!string.IsNullOrEmpty(receteNo) && !receteNo.Equals("0"))
            {
                var request = new SatisFaturaKalemSelectByReceteNoRequest {ReceteNo = receteNo};
                request.ForceExecute = true;
                var response =
                    CallTransaction<SatisFaturaKalemSelectByReceteNoTransaction>(
                        request) as SatisFaturaKalemListResponse;
                if (response != null && response.IsTransactionSuccess)
                {
                    return response.KalemList;
                }
            }
            return new List<ralsarel_tbl_satis_fatura_kalem>();
        }

        public static ralsarel_tbl_urun_fiyat TariheGoreFiyatDetayGetir(int urun_id, DateTime fiyatTarihi)
        {
            var urunFiyatSelectRequest = new ProductPriceRequest
            {
                UrunId = urun_id,
                FiyatTarih = fiyatTarihi
            };

            // The product's price record for fiyatTarihi is returned.
            // ConvertProvizyonToFaturaInsertRequest reads only its kdv value.
            var urunFiyatSelectResponse =
                CallTransaction<ProductPriceSelectTransaction>(urunFiyatSelectRequest) as
                    ObjectSelectByIdResponse;
            return urunFiyatSelectResponse.SelectedByIdItem as ralsarel_tbl_urun_fiyat;
        }

        public static List<ralsarel_tbl_qr_kod> CheckYakinMiad(List<ralsarel_tbl_qr_kod> qrList)
        {
            var returnList = new List<ralsarel_tbl_qr_kod>();
            // The three lists use the same grouping and key order, so index k in each refers to
            // the same GTIN: the GTIN itself, the latest miad among the caller's codes for it, and
            // how many codes it has. For example, two codes of one GTIN and one code of another
            // give an AdetList of 2 and 1, in GTIN order.
            var res = CallTransaction<YakinMiadliQrCodeGetirTransaction>(
                new YakinMiadQrRequest()
                {
                    GtinList = qrList.GroupBy(x => x.global_ticaret_numarasi).OrderBy(x => x.Key).Select(x => x.Key).ToList(),
                    MaxMiadList = qrList.GroupBy(x => x.global_ticaret_numarasi).OrderBy(x => x.Key).Select(x => x.Max(m => m.miad)).ToList(),
                    AdetList = qrList.GroupBy(x => x.global_ticaret_numarasi).OrderBy(x => x.Key).Select(x => x.Select(c => c.seri_numarasi).Count()).ToList(),
                }) as YakinMiadQrResponse;
            if (res.IsTransactionSuccess)
            {
                // Codes whose serial already appears in qrList are removed, so only other
                // near-expiry codes are returned.
                returnList = res.YakinMiadList.Where(x => !qrList.Any(y => y.seri_numarasi == x.seri_numarasi)).ToList();
            }
            return returnList;
        }

        public static void SorgulananEReceteyiSil(SorgulananEReceteDeleteObjectRequest deleteObjectRequest)
        {
            // This is a pass-through delete, and the reply is discarded.
            CallTransaction<SorgulananEReceteDeleteTransaction>(deleteObjectRequest);
        }

        public static void SorgulananEReceteyiKaydet(SorgulananEReceteObjectInsertRequest objectInsertRequest)
        {
            CallTransaction<SorgulananEReceteInsertTransaction>(objectInsertRequest);
        }

        public static void SilinenEReceteyiKaydet(SilinenEReceteObjectInsertRequest objectInsertRequest)
        {
            CallTransaction<SilinenEReceteInsertTransaction>(objectInsertRequest);
        }

        public static bool VeresiyeSatisKontrolu(string islemNo)
        {
            var response =
                CallTransaction<SatisFaturaViewSelectByIslemNoTransaction>(
                    new SatisFaturaViewSelectByIslemNoRequest {ReceteIslemNo = islemNo}) as
                    SatisFaturaViewSelectByIslemNoResponse;
            // The result is true only when the sale view's Veresiye text is not empty and starts
            // with "Veresiye".
            return (response != null && response.IsTransactionSuccess &&
                    !string.IsNullOrEmpty(response.Veresiye) &&
                    response.Veresiye.StartsWith("Veresiye"));
        }

        public static bool BasariliFarmaInboxBildirimiVarMi(string receteNo)
        {
            var farmaInboxSelectResponse =
                CallTransaction<FarmaInboxBildirimSelectByIslemNoTransaction>(
                    new FarmaInboxBildirimSelectByIslemNoRequest {ReceteNo = receteNo}) as
                    FarmaInboxBildirimSelectByIslemNoResponse;

            // This runs the same query as CheckFarmaInbox, reduced to a bool for a single number.
            if (farmaInboxSelectResponse != null && farmaInboxSelectResponse.IsTransactionSuccess &&
                farmaInboxSelectResponse.Bildirim != null && farmaInboxSelectResponse.Bildirim.bildirim_basarili)
            {
                return true;
            }
            return false;
        }

         #region Hayır Raporu entegrasyon metotları
        /// <summary>
        /// Belirtilen reçete numarasının Farma inbox'dan bildirimini kontrol eder.
        /// </summary>
        /// <param name="receteNo">Reçete no bilgisi</param>
        public static FarmaInboxBildirimDurumuKontrolResponse FarmaInboxBildirimiGetir(string receteNo)
        {
            // This is a pass-through; the number is sent as ReceteNumarasi.
            return CallTransaction<FarmaInboxBildirimDurumuKontrolTransaction>(new FarmaInboxBildirimDurumuKontrolRequest { ReceteNumarasi = receteNo }) as FarmaInboxBildirimDurumuKontrolResponse;
        }
        #endregion

        #region MEB GIMATA ILACLARI MEDULA EŞLEME VE KAYDETME
        /// <summary>
        ///  MedulaTanimı olmayan ilaçları listele
        /// </summary>
        /// <returns></returns>
        public static List<MedulaTanimBilgi> MedulaTanimiOlmayanIlaclariBul(List<MedulaTanimBilgi> medulaTanimlari)
        {
            // Null or empty input returns a new empty list without a call.
            if (medulaTanimlari == null || medulaTanimlari.Count == 0)
            {
                return new List<MedulaTanimBilgi>();
            }

            // Barcodes and Medula names are sent as two parallel lists in input order, so index k
            // of each list belongs to the same drug.
            var gelenİlaclar = new MedulaTanimRequest()
            {
                BarkodListesi = medulaTanimlari.Select(t => t.barkod).ToList(),
                MedulaTanimListesi = medulaTanimlari.Select(t => t.medula_tanim).ToList()
            };

            var response =
                CallTransaction<NoExistMedulaTanimSelectTransaction>(gelenİlaclar) as MedulaTanimResponse;
            if (response != null && response.IsTransactionSuccess)
            {
                return response.medulaTanimBilgiListesi;
            }

            return new List<MedulaTanimBilgi>();
        }

        /// <summary>
        /// Medula tanımlarını güncelle ve eleştirilenleri getir.
        /// </summary>
        /// <param name="mdlIlacSorguListesi"></param>
        /// <returns></returns>
        public static List<MedulaTanimBilgi> EskiIlaclaraGoreMedulaTaniminiGuncelle(List<MdlIlacSorgu> mdlIlacSorguListesi)
        {
            // This builds the same parallel-list request from Barkod and IlacAdi for the update
            // transaction. There is no guard for empty input here, so an empty list still makes a
            // call.
            var gelenİlaclar = new MedulaTanimRequest()
            {
                BarkodListesi = mdlIlacSorguListesi.Select(t => t.Barkod).ToList(),
                MedulaTanimListesi = mdlIlacSorguListesi.Select(t => t.IlacAdi).ToList()
            };
            var response =
                CallTransaction<NoExistMedulaTanimUpdateTransaction>(gelenİlaclar) as MedulaTanimResponse;
            if (response != null && response.IsTransactionSuccess)
            {
                return response.medulaTanimBilgiListesi;
            }
            return new List<MedulaTanimBilgi>();
        }
        #endregion 
    }
}
