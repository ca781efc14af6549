/*
 * Cancels the deactivation of QR-coded products at the ITS service. ExecuteTransaction turns each
 * stored QR row into a ProductItem and builds a DeaktivasyonIptalRequest with credentials from
 * TestITSUser and the pharmacy settings. It calls DeaktivasyonIptal.ServiceEntegration, then
 * writes each product's returned warning code back onto its row as karekod_durum. On success it
 * stores the list in _logItem and runs post operations. GenerateLogObject reads _logItem and
 * builds one user log entry listing the codes whose status is 0. TestITSUser rebuilds and
 * validates the user from settings on every read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.ITS.Deactivation;
using RALSAREL.Common.Exceptions;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Product;
using RALSAREL.Common.Objects.SystemTypes;
using RALSAREL.Common.StaticData;
using RALSAREL.Common.StaticData.Ayarlar;
using RALSAREL.Entegration.ITS.Entegration;

namespace RALSAREL.Business.Transactions.ITS
{
    public class ITSDeactivationIptalTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// Set only after a successful service call. GenerateLogObject returns early while this is
        /// null.
        /// </summary>
        private List<ralsarel_tbl_qr_kod> _logItem;
        /// <summary>
        /// Overwritten on every TestITSUser read, so a value given through the setter is replaced
        /// the next time the property is read.
        /// </summary>
        private ITSUser _itsUser;

        /// <summary>
        /// Returns an empty string when GLN, Username and Password all differ from the literal "0".
        /// Otherwise it returns a header followed by one newline-prefixed line for each missing
        /// item. For example, if GLN and Password are "0", the result is the header + "\nGLN
        /// No\nITS Şifre".
        /// </summary>
        private string CheckItsInfoGetExceptionMessage(ITSUser iInfo)
        {
            var exceptionMessage = string.Empty;
            var eksikIslemler = new List<string>();

            if (iInfo.GLN == "0")
            {
                eksikIslemler.Add("GLN No");
            }

            if (iInfo.Username == "0")
            {
                eksikIslemler.Add("ITS Kullanıcı Adı");
            }

            if (iInfo.Password == "0")
            {
                eksikIslemler.Add("ITS Şifre");
            }

            if (eksikIslemler.Count > 0)
            {
                exceptionMessage = "Eksik veya girilmemiş bilgi/bilgiler bulunmaktadır." +
                                   "Eksik bilgi/bilgiler şu şekildedir:";
                foreach (var eksikIslem in eksikIslemler)
                {
                    exceptionMessage = $"{exceptionMessage}\n{eksikIslem}";
                }
            }
            return exceptionMessage;
        }
        public ITSUser TestITSUser
        {
            get
            {
                var iUsrName = default(decimal);
                var iKullaniciKodu = default(decimal);

                var iAciklama = EczaneAyarlari.Ayarlar.its_aciklama;
                var iSifre = EczaneAyarlari.Ayarlar.its_sifre;

                // The user name and GLN setting strings are converted to decimals before being
                // passed to ITSUser. Validation then checks the resulting GLN, Username and
                // Password values against "0".
                iUsrName = ConvertHelper.StrToDecimal(EczaneAyarlari.Ayarlar.its_kullanici_adi);
                iKullaniciKodu = ConvertHelper.StrToDecimal(EczaneAyarlari.Ayarlar.gln_no);

                _itsUser = new ITSUser(iUsrName, iKullaniciKodu, iAciklama, iSifre, ITSUserType.Sender);

                var exceptionMsg = CheckItsInfoGetExceptionMessage(_itsUser);
                if (exceptionMsg != string.Empty)
                {
                    // The outer catch in ExecuteTransaction recognises this exception type and
                    // copies its message into the response.
                    throw new RALSARELException(0, exceptionMsg, true);
                }

                // The maintenance check runs only after the credential check passes, so missing
                // credentials are reported first.
                EczaneAyarlari.CheckITSMaintance();

                return _itsUser;
            }

            set { _itsUser = value; }
        }
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var request = RequestMessage as ITSDeactivationIptalRequest;
            var response = new ITSDeactivationIptalResponse();
            var deaktivasyonIptalRequest = new DeaktivasyonIptalRequest();
            var urunlerList = new List<ProductItem>();

            // A null request, or a request of another type, returns a new response without
            // changing IsTransactionSuccess.
            if (request != null)
            {
                foreach (var item in request.QRKodListe)
                {
                    var productItem = new ProductItem();

                    productItem.QRCode = new ProductQRCode();
                    productItem.QRCode.ExpirenceDate = item.miad;
                    productItem.QRCode.GlobalTradeProductNo = item.global_ticaret_numarasi;
                    // Party and serial numbers are upper-cased for the service; the result
                    // matching below upper-cases the stored serial the same way.
                    productItem.QRCode.PartyNumber = item.parti_numarasi.ToUpper();
                    productItem.QRCode.SerieNumber = item.seri_numarasi.ToUpper();
                    // XDString holds the expiry date as a two-digit year, month and day.
                    productItem.QRCode.XDString = item.miad.ToString("yyMMdd");

                    urunlerList.Add(productItem);
                }

                try
                {
                    // Reading the property here runs credential validation and the maintenance
                    // check inside this try block.
                    deaktivasyonIptalRequest.ActiveUser = TestITSUser;
                    deaktivasyonIptalRequest.StakeholderCode = EczaneAyarlari.Ayarlar.gln_no;

                    deaktivasyonIptalRequest.Urunler = urunlerList;

                    deaktivasyonIptalRequest.DeactivationCode = request.DeaktivasyonKod;
                    deaktivasyonIptalRequest.Description = request.DeaktivasyonAciklama;
                    deaktivasyonIptalRequest.Document = request.Document;

                    DeaktivasyonIptalResponse itsResult;

                    try
                    {
                        // A service failure is handled on its own path. It is logged, its message
                        // is returned, and no post operations run.
                        itsResult = DeaktivasyonIptal.ServiceEntegration(deaktivasyonIptalRequest);
                    }
                    catch (Exception e)
                    {
                        Logger?.Error($"[ITSDeactivationIptalTransaction] servis bildiriminde hata oluştu", e);
                        response.HasErrorMessage = true;
                        response.ErrorMessageText = e.Message;
                        response.IsTransactionSuccess = false;
                        return response;
                    }

                    response.IsTransactionSuccess = true;

                    var qrKodlar = request.QRKodListe;

                    for (int i = 0; i < qrKodlar.Count; i++)
                    {
                        var currentCode = qrKodlar[i];

                        // For each stored row, takes the first returned product with the same GTIN
                        // and upper-cased serial, then parses its WarningCodes text. A parse
                        // failure leaves warningCode as 0. If no product matches, indexing [0]
                        // throws, and the outer catch marks the transaction failed without running
                        // post operations.
                        int.TryParse(itsResult.Urunler.Where(ex => ex.QRCode.GlobalTradeProductNo == currentCode.global_ticaret_numarasi && ex.QRCode.SerieNumber == currentCode.seri_numarasi.ToUpper()).ToList()[0].WarningCodes, out var warningCode);

                        // The request's rows are changed in place, and that same list object is
                        // returned and logged.
                        qrKodlar[i].karekod_durum = warningCode;

                        // A code missing from the ITSCevapKodlari table is written to a separate
                        // log whose name includes the current time down to milliseconds, so each
                        // entry gets its own name.
                        if (ITSCevapKodlari.CevapKodlari.Where(ex => ex.CevapKodu == qrKodlar[i].karekod_durum).ToList().FirstOrDefault() == null)
                        {
                            SystemHelpers.SaveLogs(
                                $"Karekod için açıklama dönmedi : " +
                                $"GTIN = {qrKodlar[i].global_ticaret_numarasi} - " +
                                $"Seri = {qrKodlar[i].seri_numarasi} - " +
                                $"Parti = {qrKodlar[i].parti_numarasi} - " +
                                $"Miad = {qrKodlar[i].miad.ToString("yyMMdd")} \n " +
                                $"Hata Kodu={qrKodlar[i].karekod_durum}",
                                $"ITS_HATA_LOG_{DateTime.Now.Year}_{DateTime.Now.Month}_{DateTime.Now.Day}" +
                                $"_{DateTime.Now.Hour}_{DateTime.Now.Minute}_{DateTime.Now.Second}_{DateTime.Now.Millisecond}");
                        }
                    }

                    response.QRKodListe = qrKodlar;
                    _logItem = qrKodlar;
                    response.IsTransactionSuccess = true;

                    // Runs only after _logItem is set, so log generation has the updated rows.
                    BaseBusinessTransaction.ExecutePostOperations(RequestMessage, this, response);
                }
                catch (Exception e)
                {
                    // This is an exact type comparison, so only a RALSARELException itself
                    // supplies a message. Any other exception returns a failure without error
                    // text.
                    if (e.GetType() == typeof(RALSARELException))
                    {
                        response.HasErrorMessage = true;
                        response.ErrorMessageText = (e as RALSARELException)?.Message;
                    }

                    response.IsTransactionSuccess = false;
                    return response;
                }

            }

            return response;
        }

        protected override void GenerateLogObject()
        {
            if (_logItem == null)
                return;

            try
            {
                TransactionLogs = new List<ralsarel_tbl_user_log>();
                // Only rows whose karekod_durum is 0 are listed, one QR string per line, in the
                // single log entry.
                var itsGetDurumDogrulaList = _logItem.Where(x => x.karekod_durum == 0).ToList();
                var qrCodeStr = new StringBuilder();

                foreach (var item in itsGetDurumDogrulaList)
                {
                    qrCodeStr.AppendLine(QRObjectCreateHelper.QRObjectToCode(item));
                }

                var queryLog = new ralsarel_tbl_user_log()
                {
                    other = "ITS Deaktivasyon Iptal İşlemi",
                    aciklama = $"  Deaktive iptal edilen karekodlar: {qrCodeStr}",
                    log_date = DateTime.Now,
                    log_time = DateTime.Now,
                    operation_type = (int)RALSAREL.Common.Constants.Enums.ProjectEnums.LogIslemTipleri.ITSDeaktivasyonIptal,
                    target_id = -1,
                    transaction_name = "ITSDeactivationIptalTransaction"
                };

                TransactionLogs.Add(queryLog);
            }
            catch (Exception e)
            {
                // Errors while building the log are written to Logger and then swallowed, so the
                // transaction result is not affected.
                Logger?.Error($"[ITSDeactivationIptalTransaction] GenerateLogObject işleminde hata oldu", e);
            }
        }
    }
}
