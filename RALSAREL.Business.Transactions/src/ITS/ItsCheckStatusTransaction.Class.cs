/*
 * Checks the ITS status of a batch of product QR codes for the pharmacy set in the settings, and
 * returns each code's status merged with the fields of its stored row. ExecuteTransaction turns
 * the request's QR rows into product items and gets a validated user from TestItsUser. It then
 * sends one service call, or consecutive calls of at most KOTA_COUNT items each. When a call fails
 * with the quota error, ItsSorgulaTekrar re-queries the affected rows through
 * ITSUrunSorgulaTransaction, and those results are folded into the same response. A deep copy of
 * the incoming rows, taken before any call, is what returned items are matched against by GTIN and
 * serial number.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.ITS.CheckStatus;
using RALSAREL.Common.BusinessMessages.ITS.Info;
using RALSAREL.Common.BusinessMessages.ITS.Log;
using RALSAREL.Common.Exceptions;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Logs;
using RALSAREL.Common.Objects.SystemTypes;
using RALSAREL.Common.StaticData;
using RALSAREL.Common.StaticData.Ayarlar;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Entegration.ITS.Entegration;
using RALSAREL.Common.Objects.Product;
using System.Linq;

namespace RALSAREL.Business.Transactions.ITS
{
    public class ItsCheckStatusTransaction : BaseBusinessTransaction
    {
        private static readonly RalsarelLogger log = RalsarelLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Holds the user built by the most recent read of TestItsUser.
        /// </summary>
        ITSUser _itsUser;

        public ITSUser TestItsUser
        {
            get
            {
                // Each read rebuilds the user from the pharmacy settings, so a settings change
                // takes effect on the next call. its_aciklama supplies the user name, and
                // its_kullanici_adi and gln_no are parsed to decimals.
                var _itsUserName = EczaneAyarlari.Ayarlar.its_aciklama;
                var _itsPassword = EczaneAyarlari.Ayarlar.its_sifre;
                decimal _itsUserId = ConvertHelper.StrToDecimal(EczaneAyarlari.Ayarlar.its_kullanici_adi);
                decimal _gln = ConvertHelper.StrToDecimal(EczaneAyarlari.Ayarlar.gln_no);
                _itsUser = new ITSUser(_itsUserId, _gln, _itsUserName, _itsPassword, ITSUserType.Eczane);
                // A non-empty message means at least one setting is missing. The RALSARELException
                // thrown here reaches the outer catch of ExecuteTransaction, whose exact-type
                // check passes this text to the caller.
                string checkItsInfoGetExceptionMessage = CheckItsInfoGetExceptionMessage(_itsUser);
                if (checkItsInfoGetExceptionMessage != string.Empty)
                    throw new RALSARELException(0, checkItsInfoGetExceptionMessage, true);

                // Runs only after the field check passes, so missing settings are reported before
                // the maintenance check is reached.
                EczaneAyarlari.CheckITSMaintance();

                return _itsUser;
            }
            set { _itsUser = value; }
        }

        /// <summary>
        /// Treats a GLN, user name or password equal to "0" as missing. Returns an empty string
        /// when nothing is missing, which the caller tests for.
        /// </summary>
        private string CheckItsInfoGetExceptionMessage(ITSUser iInfo)
        {
            var message = string.Empty;
            var remainInfoList = new List<string>();

            if (iInfo.GLN == "0")
                remainInfoList.Add("GLN No");
            if (iInfo.Username == "0")
                remainInfoList.Add("ITS Kullanıcı Adı");
            if (iInfo.Password == "0")
                remainInfoList.Add("ITS Şifre");

            // Aggregate starts from the fixed header and appends each missing label on its own
            // line. With GLN and password missing, the result is the header, then "\nGLN No", then
            // "\nITS Şifre".
            if (remainInfoList.Count > 0)
                message = remainInfoList.Aggregate("Eksik veya girilmemiş bilgi/bilgiler bulunmaktadır." +
                                                   "Eksik bilgi/bilgiler şu şekildedir:",
                    (current, item) => $"{current}\n{item}");
            return message;
        }

        /// <summary>
        /// A request that is null or not an ITSCheckStatusRequest skips all work and returns a
        /// fresh response with no flags set.
        /// </summary>
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var request = RequestMessage as ITSCheckStatusRequest;
            var response = new ITSCheckStatusResponse();
            CheckStatusRequest itsRequest = new CheckStatusRequest();
            var urunList = new List<RALSAREL.Common.Objects.Product.ProductItem>();

            if (request != null)
            {
                // Party and serial numbers are upper-cased here, and later matching also
                // upper-cases both sides. XDString is the expiry date written as six digits,
                // year-month-day.
                urunList.AddRange(request.QrKodList.Select(item => new RALSAREL.Common.Objects.Product.ProductItem()
                {
                    QRCode = new ProductQRCode
                    {
                        ExpirenceDate = item.miad,
                        GlobalTradeProductNo = item.global_ticaret_numarasi,
                        PartyNumber = item.parti_numarasi.ToUpper(),
                        SerieNumber = item.seri_numarasi.ToUpper(),
                        XDString = item.miad.ToString("yyMMdd")
                    }
                }));
                CheckStatusResponse itsResponse = new CheckStatusResponse();
                itsResponse.Urunler = new List<RALSAREL.Common.Objects.Product.ProductItem>();
                try
                {
                    // Reading TestItsUser can throw when settings are missing; the outer catch
                    // handles it.
                    itsRequest.ActiveUser = TestItsUser;
                    itsRequest.StakeholderCode = EczaneAyarlari.Ayarlar.gln_no;
                    itsRequest.Urunler = urunList;
                    itsRequest.TimeOut = request.TimeOut;

                    // backupList starts as the same list object as request.QrKodList and advances
                    // in step with localList, so its head is always the rows of the batch being
                    // sent. backup2 is a separate copy, unaffected when request.QrKodList is later
                    // reassigned.
                    var backupList = request.QrKodList;
                    var backup2 = GenericFunctions.DeepCopy(request.QrKodList);

                    try
                    {
                        // Only more than KOTA_COUNT items are split. For 1200 items the batches
                        // are 500, 500 and 200; exactly 500 items go through the single call
                        // below.
                        if(itsRequest.Urunler.Count > KOTA_COUNT)
                        {   
                            var localList = itsRequest.Urunler;
                            while (localList.Count > 0)
                            {
                                try
                                {
                                    CheckStatusRequest localRequest = new CheckStatusRequest();
                                    localRequest.ActiveUser = TestItsUser;
                                    localRequest.StakeholderCode = EczaneAyarlari.Ayarlar.gln_no;
                                    // Full batches are copied with Take, while the final short
                                    // batch sends the remaining list itself.
                                    localRequest.Urunler = localList.Count > KOTA_COUNT ? localList.Take(KOTA_COUNT).ToList() : localList;
                                    localRequest.TimeOut = request.TimeOut;
                                    var localResp = CheckStatus.ServiceEntegration(localRequest);
                                    itsResponse.Urunler.AddRange(localResp.Urunler);
                                    // Each batch overwrites the notification ID, so the response
                                    // carries the ID of the last successful batch.
                                    itsResponse.NotificationID = localResp.NotificationID;

                                    if (localList.Count > KOTA_COUNT)
                                    {
                                        localList = localList.Skip(KOTA_COUNT).ToList();
                                    }
                                    else
                                    {
                                        localList = new List<ProductItem>();
                                    }

                                    backupList = backupList.Count > KOTA_COUNT ? backupList.Skip(KOTA_COUNT).ToList() : new List<ralsarel_tbl_qr_kod>();

                                }
                                catch (Exception ex)
                                {
                                    // A quota failure is recognised by comparing the exception
                                    // text with the description of answer code 11901 or with a
                                    // fixed message.
                                    if (ITSCevapKodlari.CevapKodlari.FirstOrDefault(x => x.CevapKodu == 11901).CevapAciklamasi.Equals(ex.Message) || ex.Message == "Kota Değeri Aşılmıştır.")
                                    {
                                        log.Warn("[ItsCheckStatusTransaction] sorgulamasında hata alındı.işlem tekrarlanacak.", ex);
                                        // Narrows request.QrKodList to the rows of the failed
                                        // batch. The reassignment stays on the request, so any
                                        // later fallback in the outer handler uses this narrowed
                                        // list.
                                        request.QrKodList = backupList.Count > KOTA_COUNT ? backupList.Take(KOTA_COUNT).ToList() : backupList;
                                        // The fallback fills response.QrKodList, but that list is
                                        // rebuilt once the loop finishes. Its effect is carried
                                        // forward by the rows appended to itsResponse.Urunler
                                        // below.
                                        ItsSorgulaTekrar(request, response);

                                        // The fallback rows are added with their karekod_durum as
                                        // the warning code, which the fallback query has already
                                        // set on these very rows, so they still take part in the
                                        // status matching below.
                                        foreach (var item in request.QrKodList)
                                        {
                                            if (item == null) continue;
                                            var itsDurum = new ProductItem();
                                            itsDurum.QRCode = new ProductQRCode();
                                            itsDurum.QRCode.ExpirenceDate = item.miad;
                                            itsDurum.WarningCodes = item.karekod_durum.ToString();
                                            itsDurum.QRCode.GlobalTradeProductNo = item.global_ticaret_numarasi;
                                            itsDurum.QRCode.PartyNumber = item.parti_numarasi.ToUpper();
                                            itsDurum.QRCode.SerieNumber = item.seri_numarasi.ToUpper();
                                            itsDurum.QRCode.XDString = item.miad.ToString("yyMMdd");
                                            itsResponse.Urunler.Add(itsDurum);
                                        }
                                    }
                                    else
                                    {
                                        log.Error("[ItsCheckStatusTransaction] ITS sorgulamasında beklenmedik bir hata oluştu. Hata : ", ex);
                                        throw;
                                    }

                                    // After a quota failure both cursors move past the failed
                                    // batch, so the loop always shrinks and ends; other errors
                                    // end the call with an error response.
                                    if (backupList.Count > KOTA_COUNT)
                                    {
                                        backupList = backupList.Skip(KOTA_COUNT).ToList();
                                    }
                                    else
                                    {
                                        backupList = new List<ralsarel_tbl_qr_kod>();    
                                    }

                                    if (localList.Count > KOTA_COUNT)
                                    {
                                        localList = localList.Skip(KOTA_COUNT).ToList();
                                    }
                                    else
                                    {
                                        localList = new List<ProductItem>();
                                    }
                                }

                            }
                        }
                        else
                        {
                            // At most KOTA_COUNT items: one call, whose response replaces the
                            // empty itsResponse.
                            itsResponse = CheckStatus.ServiceEntegration(itsRequest);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Reached when the single unbatched call fails, when a batch fails with
                        // an error other than the quota, or when the quota check inside the loop
                        // throws.
                        if (ITSCevapKodlari.CevapKodlari.FirstOrDefault(x => x.CevapKodu == 11901).CevapAciklamasi.Equals(ex.Message) || ex.Message.Equals("Kota Değeri Aşılmıştır."))
                        {
                            // Here request.QrKodList is the full incoming list, unless an earlier
                            // fallback in the loop narrowed it.
                            ItsSorgulaTekrar(request, response);
                            // Returns at once and skips the matching below. What the caller
                            // receives in QrKodList is whatever ItsSorgulaTekrar set, if its query
                            // succeeded.
                            response.IsTransactionSuccess = true;
                            foreach (var item in request.QrKodList)
                            {
                                if (item == null) continue;
                                var itsDurum = new ProductItem();
                                itsDurum.QRCode = new ProductQRCode();
                                itsDurum.QRCode.ExpirenceDate = item.miad;
                                itsDurum.WarningCodes = item.karekod_durum.ToString();
                                itsDurum.QRCode.GlobalTradeProductNo = item.global_ticaret_numarasi;
                                itsDurum.QRCode.PartyNumber = item.parti_numarasi.ToUpper();
                                itsDurum.QRCode.SerieNumber = item.seri_numarasi.ToUpper();
                                itsDurum.QRCode.XDString = item.miad.ToString("yyMMdd");
                                itsResponse.Urunler.Add(itsDurum);
                            }
                            return response;
                        }
                        else
                        {
                            // Non-quota failures return the exception text with the success flag
                            // false.
                            response.HasErrorMessage = true;
                            response.IsTransactionSuccess = false;
                            response.ErrorMessageText = ex.Message;
                            return response;
                        }

                    }
                    response.IsTransactionSuccess = true;
                    response.NotificationId = itsResponse.NotificationID;
                    // Updates the copied rows before the response list is built, so each entry
                    // below carries its row's new karekod_durum.
                    foreach (var kKodCurrent in backup2)
                    {
                        var currentCode = kKodCurrent;
                        var found = itsResponse.Urunler.Where(ex => ex.QRCode.GlobalTradeProductNo == currentCode.global_ticaret_numarasi && ex.QRCode.SerieNumber.ToUpper() == currentCode.seri_numarasi.ToUpper()).FirstOrDefault();
                        // A row with no returned item, matched by GTIN and upper-cased serial,
                        // gets -1.
                        if (found == null)
                        {
                            currentCode.karekod_durum = -1;
                            continue;
                        }
                        // A WarningCodes value that does not parse leaves durum at 0, and 0 is
                        // stored.
                        int.TryParse(found.WarningCodes, out int durum);
                        currentCode.karekod_durum = durum;
                        // kKodCurrent and currentCode are the same object, so this lookup uses the
                        // code just stored.
                        var itsApiResponse = ITSCevapKodlari.CevapKodlari.Where(ex => ex.CevapKodu == kKodCurrent.karekod_durum).ToList()
                            .FirstOrDefault();
                        if (itsApiResponse == null)
                        {
                            // The second argument combines the current time down to milliseconds,
                            // so every unknown code is logged under a distinct name.
                            log.Error($"Karekod için açıklama dönmedi : GTIN = {kKodCurrent.global_ticaret_numarasi} - Seri = {kKodCurrent.seri_numarasi} - Parti = {kKodCurrent.parti_numarasi} - Miad = {kKodCurrent.miad.ToString("yyMMdd")} \n Hata Kodu={kKodCurrent.karekod_durum}"
                                , $"ITS_HATA_LOG_{DateTime.Now.Year}_{DateTime.Now.Month}_{DateTime.Now.Day}_{DateTime.Now.Hour}_{DateTime.Now.Minute}_{DateTime.Now.Second}_{DateTime.Now.Millisecond}");
                        }
                    }

                    // Builds one entry per returned item that matches a copied row. Unmatched
                    // items are dropped, and two items matching the same row give two entries.
                    response.QrKodList = new List<QrCheckResponseItem>();
                    foreach (var item in itsResponse.Urunler)
                    {
                        var qr = backup2.Where(ex => ex.global_ticaret_numarasi == item.QRCode.GlobalTradeProductNo && ex.seri_numarasi.ToUpper() == item.QRCode.SerieNumber.ToUpper()).FirstOrDefault();
                        if (qr != null)
                        {
                            // son_islem_its_kod is parsed from this item, while karekod_durum
                            // comes from the first item that matched the row in the loop above, so
                            // the two can differ for duplicates.
                            int.TryParse(item.WarningCodes, out int son_islem_its_kod);
                            var qrCheck = new QrCheckResponseItem()
                            {
                                son_islem_its_kod = son_islem_its_kod,
                                global_ticaret_numarasi = qr.global_ticaret_numarasi,
                                its_sonuc = qr.its_sonuc,
                                karekod_durum = qr.karekod_durum,
                                manuel_karekod = qr.manuel_karekod,
                                miad = qr.miad,
                                parti_numarasi = qr.parti_numarasi,
                                qr_code_id = qr.qr_code_id,
                                satis_bildirimi = qr.satis_bildirimi,
                                satis_fatura_kalem_id = qr.satis_fatura_kalem_id,
                                seri_numarasi = qr.seri_numarasi,

                                stokta_mi = qr.stokta_mi,
                                takas_bildirimi = qr.takas_bildirimi,
                                takas_id = qr.takas_id,
                                takas_tipi = qr.takas_tipi,
                                urun_id = qr.urun_id,

                                aktif = qr.aktif,
                                alim_iade_bildirimi = qr.alim_iade_bildirimi,
                                alim_iade_kalem_id = qr.alim_iade_kalem_id,
                                alis_bildirimi = qr.alis_bildirimi,
                                alis_fatura_kalem_id = qr.alis_fatura_kalem_id,
                                bulundugu_yer = qr.bulundugu_yer,


                                GLN1 = item.GLN1,
                                GLN2 = item.GLN2
                            };

                            response.QrKodList.Add(qrCheck);
                        }

                    }

                    // Reached only when every batch either succeeded or was handled by the quota
                    // fallback.
                    response.IsTransactionSuccess = true;
                }
                catch (Exception ex)
                {
                    // Only an exact RALSARELException, such as the missing-settings error, passes
                    // its text to the caller; other failures return with no message and a success
                    // flag of false.
                    if (ex.GetType() == typeof(RALSARELException))
                    {
                        response.HasErrorMessage = true;
                        if (ex is RALSARELException ralsarelEx)
                        {
                            response.ErrorMessageText = ralsarelEx.Message;
                        }
                    }
                    response.IsTransactionSuccess = false;
                    return response;
                }
            }
            return response;
        }

        /// <summary>
        /// Maximum number of items sent in one service call; it also sets how far backupList and
        /// localList advance after each batch.
        /// </summary>
        private int KOTA_COUNT = 500;
        /// <summary>
        /// Hata alan kayıtları ürün sorgulama işlemiyle tekrar sorgular,
        /// başarılı olursa durum bilgilerini yanıta doldurur.
        /// </summary>
        private void ItsSorgulaTekrar(ITSCheckStatusRequest request, ITSCheckStatusResponse response)
        {
            // Copies the header and notification type so the product query runs under the same
            // request context.
            ITSUrunSorgulamaRequest newItsReq = new ITSUrunSorgulamaRequest();
            newItsReq.Header = request.Header;
            newItsReq.BildirimTipi = request.BildirimTipi;
            // Passes the same list object, not a copy, so changes the product query makes to these
            // rows are visible to the caller's loops.
            newItsReq.QRKodListe = request.QrKodList;
            ITSUrunSorgulaTransaction itsTrans2 = new ITSUrunSorgulaTransaction();
            // Runs the product query synchronously as a separate transaction.
            var response2 = itsTrans2.ExecuteTransaction(newItsReq) as ITSUrunSorgulamaResponse;
            // On a failed query or a response of another type, response is left unchanged.
            if (response2 != null && response2.IsTransactionSuccess)
            {
                // Each returned row is copied field by field. GLN1, GLN2 and NotificationId are
                // set empty, and emanet_id is carried over.
                IEnumerable<QrCheckResponseItem> response2list = response2.QRKodListe.Select(kayit => new QrCheckResponseItem()
                {
                    GLN1 = "",
                    GLN2 = "",
                    NotificationId = "",

                    aktif = kayit.aktif,
                    alim_iade_bildirimi = kayit.alim_iade_bildirimi,
                    alim_iade_kalem_id = kayit.alim_iade_kalem_id,
                    alis_bildirimi = kayit.alis_bildirimi,
                    alis_fatura_kalem_id = kayit.alis_fatura_kalem_id,
                    bulundugu_yer = kayit.bulundugu_yer,
                    emanet_id = kayit.emanet_id,
                    global_ticaret_numarasi = kayit.global_ticaret_numarasi,
                    its_sonuc = kayit.its_sonuc,
                    karekod_durum = kayit.karekod_durum,
                    manuel_karekod = kayit.manuel_karekod,
                    miad = kayit.miad,
                    parti_numarasi = kayit.parti_numarasi,
                    qr_code_id = kayit.qr_code_id,
                    satis_bildirimi = kayit.satis_bildirimi,
                    satis_fatura_kalem_id = kayit.satis_fatura_kalem_id,
                    seri_numarasi = kayit.seri_numarasi,
                    son_islem_its_kod = kayit.son_islem_its_kod,
                    stokta_mi = kayit.stokta_mi,
                    takas_bildirimi = kayit.takas_bildirimi,
                    takas_id = kayit.takas_id,
                    takas_tipi = kayit.takas_tipi,
                    urun_id = kayit.urun_id,

                });
                // ToList evaluates the projection once and replaces any earlier QrKodList on the
                // response.
                response.QrKodList = response2list.ToList();
            }
        }
    }
}
