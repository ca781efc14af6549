/*
 * Reports deactivation of QR-coded products to the ITS service and keeps a user log of the codes
 * it accepted. ExecuteTransaction builds product items from the request codes. It fills the
 * deactivation request from the pharmacy settings and from the request's code, description and
 * document, then calls Deaktivasyon.ServiceEntegration. Each returned warning code is written back
 * onto the request's code objects, the list is kept in _logItem, and ExecutePostOperations runs
 * with this transaction. GenerateLogObject turns the codes with status 0 into one user log record.
 */
using RALSAREL.Common.Constants.Enums;
using System;
using System.Collections.Generic;
using RALSAREL.Common.BusinessMessages.ITS.Deactivation;
using RALSAREL.Common.Exceptions;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Product;
using RALSAREL.Common.Objects.SystemTypes;
using RALSAREL.Common.StaticData;
using RALSAREL.Common.StaticData.Ayarlar;
using RALSAREL.Entegration.ITS.Entegration;
using System.Linq;
using System.Text;

namespace RALSAREL.Business.Transactions.ITS
{
    public class ITSDeactivationTransaction: BaseBusinessTransaction
    {
        #region Variables

        /// <summary>
        /// Assigned only after every result has been matched, so GenerateLogObject does nothing for
        /// a deactivation that failed earlier.
        /// </summary>
        private List<ralsarel_tbl_qr_kod> _logItem;
        private ITSUser _itsUser;

        #endregion

        #region Overriden Methods

        /// <summary>
        /// A setting counts as missing only when it equals the string "0", so empty or null values
        /// pass. With only the username "0", the result is the header sentence plus "\nITS
        /// Kullanıcı Adı"; with nothing missing it is string.Empty.
        /// </summary>
        private string CheckItsInfoGetExceptionMessage(ITSUser iInfo)
        {
            var stringError = string.Empty;
            var eksikBilgiler = new List<string>();
            if (iInfo.GLN == "0")
            {
                eksikBilgiler.Add("GLN No");
            }

            if (iInfo.Username == "0")
            {
                eksikBilgiler.Add("ITS Kullanıcı Adı");
            }

            if (iInfo.Password == "0")
            {
                eksikBilgiler.Add("ITS Şifre");
            }

            if (eksikBilgiler.Count > 0)
            {
                stringError = "Eksik veya girilmemiş bilgi/bilgiler bulunmaktadır.Eksik bilgi/bilgiler şu şekildedir:";

                foreach (var eksik in eksikBilgiler)
                {
                    stringError = $"{stringError}\n{eksik}";
                }
            }

            return stringError;
        }

        /// <summary>
        /// Rebuilt from the current settings on each read, replacing anything assigned through the
        /// setter; missing settings throw a RALSARELException before the maintenance check runs.
        /// </summary>
        public ITSUser TestITSUser
        {
            get
            {
                decimal iKullaniciKodu = 0;

                decimal iEczaneKodu = 0;

                var iSifre = EczaneAyarlari.Ayarlar.its_aciklama;

                var iAciklama = EczaneAyarlari.Ayarlar.its_sifre;

                iKullaniciKodu = ConvertHelper.StrToDecimal(EczaneAyarlari.Ayarlar.its_kullanici_adi);

                iEczaneKodu = ConvertHelper.StrToDecimal(EczaneAyarlari.Ayarlar.gln_no);

                _itsUser = new ITSUser(iKullaniciKodu, iEczaneKodu, iSifre, iAciklama, ITSUserType.Eczane);

                var exceptionText = CheckItsInfoGetExceptionMessage(_itsUser);

                if (exceptionText != string.Empty)
                {
                    throw new RALSARELException(0, exceptionText, true);
                }

                EczaneAyarlari.CheckITSMaintance();

                return _itsUser;
            }
            set { _itsUser = value; }
        }

        /// <summary>
        /// A request that is null or not an ITSDeactivationRequest skips all work, and the new
        /// response is returned untouched.
        /// </summary>
        public override RALSAREL.Common.BusinessMessages.BaseBusinessResponse ExecuteTransaction(
            RALSAREL.Common.BusinessMessages.BaseBusinessRequest RequestMessage = null)
        {
            var request = RequestMessage as ITSDeactivationRequest;
            var response = new ITSDeactivationResponse();
            var qIslem = new DeaktivasyonRequest();
            var products = new List<ProductItem>();
            if (request != null)
            {
                foreach (var code in request.QRKodListe)
                {
                    var product = new ProductItem();
                    product.QRCode = new ProductQRCode();
                    product.QRCode.ExpirenceDate = code.miad;
                    product.QRCode.GlobalTradeProductNo = code.global_ticaret_numarasi;
                    product.QRCode.PartyNumber = code.parti_numarasi.ToUpper();
                    product.QRCode.SerieNumber = code.seri_numarasi.ToUpper();
                    product.QRCode.XDString = code.miad.ToString("yyMMdd");
                    products.Add(product);


                }
                try
                {
                    qIslem.ActiveUser = TestITSUser;
                    // The stakeholder is always this pharmacy's configured GLN, not a value taken
                    // from the request.
                    qIslem.StakeholderCode = EczaneAyarlari.Ayarlar.gln_no;
                    qIslem.Urunler = products;
                    qIslem.DeactivationCode = request.DeaktivasyonKod;
                    qIslem.Description = request.DeaktivasyonAciklama;
                    qIslem.Document = request.Document;

                    DeaktivasyonResponse iBildirim;
                    // A service error returns at once with the exception text; no code status
                    // changes and _logItem stays unset.
                    try
                    {
                        iBildirim = Deaktivasyon.ServiceEntegration(qIslem);
                    }
                    catch (Exception exSend)
                    {
                        Logger?.Error("[ITSDeactivationTransaction] servis bildiriminde hata oluştu", exSend);
                        response.HasErrorMessage = true;
                        response.ErrorMessageText = exSend.Message;
                        response.IsTransactionSuccess = false;
                        return response;
                    }

                    response.IsTransactionSuccess = true;


                    // The request's own list is updated in place and later returned as the
                    // response list.
                    var qrKodlar = request.QRKodListe;
                    for (int i = 0; i < qrKodlar.Count; i++)
                    {

                        var currentCode = qrKodlar[i];

                        // Matches by GTIN and the serial upper-cased as it was sent; a missing
                        // result throws into the outer catch, which returns failure after the
                        // service already deactivated codes.
                        int.TryParse(iBildirim.Urunler.Where(ex =>
                            ex.QRCode.GlobalTradeProductNo == currentCode.global_ticaret_numarasi &&
                            ex.QRCode.SerieNumber == currentCode.seri_numarasi.ToUpper()).ToList()[0].WarningCodes, out int karekodDurum);
                        qrKodlar[i].karekod_durum = karekodDurum;
                        // A status with no known answer-code entry is saved to a log file named by
                        // the current time down to milliseconds, and the loop continues.
                        var item = ITSCevapKodlari.CevapKodlari.Where(ex =>
                            ex.CevapKodu == qrKodlar[i].karekod_durum).ToList().FirstOrDefault();
                        if (item == null)
                        {
                            SystemHelpers.SaveLogs(string.Format("Karekod için açıklama dönmedi : GTIN = {0} - Seri = {1} - Parti = {2} - Miad = {3} \n Hata Kodu={4}", qrKodlar[i].global_ticaret_numarasi, qrKodlar[i].seri_numarasi, qrKodlar[i].parti_numarasi, qrKodlar[i].miad.ToString("yyMMdd"), qrKodlar[i].karekod_durum), $"ITS_HATA_LOG_{DateTime.Now.Year}_{DateTime.Now.Month}_{DateTime.Now.Day}_{DateTime.Now.Hour}_{DateTime.Now.Minute}_{DateTime.Now.Second}_{DateTime.Now.Millisecond}");
                        }

                    }
                    response.QRKodListe = qrKodlar;
                    _logItem = qrKodlar;
                    response.IsTransactionSuccess = true;

                    // Reached only after every code was matched; an exception thrown here falls
                    // into the catch below and turns the response into a failure.
                    ExecutePostOperations(RequestMessage, this, response);
                }
                catch (Exception ex)
                {
                    // Only an exception of exactly type RALSARELException puts its message on the
                    // response; any other exception gives a failure without text and is not logged
                    // here.
                    if (ex.GetType() == typeof(RALSARELException))
                    {
                        response.HasErrorMessage = true;
                        var ralsarelEx = ex as RALSARELException;
                        if (ralsarelEx != null)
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
        /// Skips entirely when _logItem was never set. Codes with karekod_durum 0 count as
        /// deactivated: for results with statuses 0, 0 and a nonzero code, two code lines go into
        /// the description. With no such code, one record is still added, holding only the header
        /// text.
        /// </summary>
        protected override void GenerateLogObject()
        {
            if (_logItem == null) return;
            try
            {
                // Replaces any earlier log list, so a completed call leaves exactly one record.
                TransactionLogs = new List<ralsarel_tbl_user_log>();
                var succeededCodes = _logItem.Where(x => x.karekod_durum == 0).ToList();
                var des = new StringBuilder();
                // Each code is turned into text with QRObjectToCode(code, false), one code per
                // line.
                foreach (var code in succeededCodes)
                {
                    des.AppendLine(QRObjectCreateHelper.QRObjectToCode(code, false));
                }

                var transactionLog = new ralsarel_tbl_user_log()
                {
                    other = "ITS Deaktivasyon İşlemi",
                    aciklama = $"  Deaktive edilen karekodlar: {des}",
                    log_date = DateTime.Now,
                    log_time = DateTime.Now,
                    operation_type = (int)ProjectEnums.LogIslemTipleri.ITSDeaktivasyon,
                    target_id = -1,
                    transaction_name = nameof(ITSDeactivationTransaction)
                };
                TransactionLogs.Add(transactionLog);
            }
            catch (Exception e)
            {
                // The error is logged and swallowed, leaving TransactionLogs as the list created
                // above, which may still be empty.
                Logger?.Error("[ITSDeactivationTransaction] GenerateLogObject işleminde hata oldu", e);
            }
        }

        #endregion
    }
}
