/*
 * Reports the cancellation of a pharmacy sale to the ITS service and writes each returned code
 * onto the matching QR record. ExecuteTransaction gets the ITS user through TestITSUser, fills an
 * EczaneSatisIptalRequest with the settings GLN and the request's target stakeholder and document,
 * and turns the QR codes into ProductItem entries, which are sent only when the document has no
 * RKN. The reply from EczaneSatisIptal.ServiceEntegration is matched back to the QR codes by GTIN
 * and serial number. When the service call throws, the local product list is used as the reply
 * with code 99999 on every item, so each QR code still receives a status.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RALSAREL.Common.StaticData;
using RALSAREL.Common.StaticData.Ayarlar;
using RALSAREL.Entegration.ITS.Entegration;
using RALSAREL.Common.Objects.SystemTypes;
using RALSAREL.Common.Objects.Product;
using RALSAREL.Common.Exceptions;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Business.Transactions.Commercial.Current.Warehouse;
using RALSAREL.Common.BusinessMessages.ITS;
using RALSAREL.Common.BusinessMessages;

namespace RALSAREL.Business.Transactions.ITS
{
    public class ITSSellProductReturnTransaction : BaseBusinessTransaction
    {
        ITSUser _itsUser;

        /// <summary>
        /// Each of GLN, Username and Password equal to "0" adds its label on a new line after the
        /// header; an empty string means nothing is missing, for example all three set gives "".
        /// </summary>
        private string CheckItsInfoGetExceptionMessage(ITSUser iInfo)
        {
            string expectionMessage = string.Empty;
            List<string> missingValues = new List<string>();
            if (iInfo.GLN == "0")
            {
                missingValues.Add("GLN No");
            }
            if (iInfo.Username == "0")
            {
                missingValues.Add("ITS Kullanıcı Adı");
            }
            if (iInfo.Password == "0")
            {
                missingValues.Add("ITS Şifre");
            }
            if (missingValues.Count > 0)
            {
                expectionMessage = "Eksik veya girilmemiş bilgi/bilgiler bulunmaktadır.Eksik bilgi/bilgiler şu şekildedir:";
                foreach (var item in missingValues)
                {
                    expectionMessage = string.Format("{0}\n{1}", expectionMessage, item);
                }
            }
            return expectionMessage;
        }

        /// <summary>
        /// Each get rebuilds the user from the pharmacy settings and throws a RALSARELException when
        /// a credential is "0", so read it once per transaction.
        /// </summary>
        public ITSUser TestITSUser
        {
            // The credential check runs before CheckITSMaintance, so missing settings are reported
            // before the maintenance check is reached.
            get
            {
                decimal usn = 0;
                decimal gln = 0;
                var passWord = EczaneAyarlari.Ayarlar.its_sifre;
                var description = EczaneAyarlari.Ayarlar.its_aciklama;
                usn = ConvertHelper.StrToDecimal(EczaneAyarlari.Ayarlar.its_kullanici_adi);
                gln = ConvertHelper.StrToDecimal(EczaneAyarlari.Ayarlar.gln_no);

                _itsUser = new ITSUser(usn, gln, description, passWord, ITSUserType.User);
                string message = CheckItsInfoGetExceptionMessage(_itsUser);
                if (message != string.Empty)
                {
                    throw new RALSARELException(0, message, true);
                }
                EczaneAyarlari.CheckITSMaintance();
                return _itsUser;
            }
            set
            {
                _itsUser = value;
            }
        }

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ITSSellProductReturnRequest request = RequestMessage as ITSSellProductReturnRequest;
            ITSSellProductReturnResponse response = new ITSSellProductReturnResponse();
            EczaneSatisIptalRequest eczaneSatisIptalRequest = new EczaneSatisIptalRequest();

            try
            {
                // Any failure here ends the transaction unsuccessfully; only a RALSARELException
                // puts its message on the response.
                eczaneSatisIptalRequest.ActiveUser = this.TestITSUser;
            }
            catch (Exception ex)
            {
                if (ex.GetType() == typeof(RALSARELException))
                {
                    response.HasErrorMessage = true;
                    response.ErrorMessageText = (ex as RALSARELException).Message;
                }
                response.IsTransactionSuccess = false;
                return response;
            }
            // The stakeholder code is the raw gln_no setting string, not the parsed GLN of the
            // user built above.
            eczaneSatisIptalRequest.StakeholderCode = EczaneAyarlari.Ayarlar.gln_no;
            eczaneSatisIptalRequest.TargetStakeHolder = request.TargetStakeHolder;
            eczaneSatisIptalRequest.Document = request.Document;
            List<ProductItem> productCodes = new List<ProductItem>();
            // A null QR list gives an empty product list here.
            if (request.QRKodListe != null)
            {
                foreach (ralsarel_tbl_qr_kod qrCode in request.QRKodListe)
                {
                    ProductItem qrProduct = new ProductItem();
                    qrProduct.QRCode = new ProductQRCode();
                    qrProduct.QRCode.ExpirenceDate = qrCode.miad;
                    qrProduct.QRCode.GlobalTradeProductNo = qrCode.global_ticaret_numarasi;
                    // Party and serial numbers are sent upper-cased, and the response matching
                    // below upper-cases the stored serial number the same way.
                    qrProduct.QRCode.PartyNumber = qrCode.parti_numarasi.ToUpper();
                    qrProduct.QRCode.SerieNumber = qrCode.seri_numarasi.ToUpper();
                    qrProduct.QRCode.XDString = qrCode.miad.ToString("yyMMdd");
                    productCodes.Add(qrProduct);
                }
            }
            // When the document carries an RKN, an empty product list goes to the service;
            // productCodes is still built and used on the failure path.
            if (string.IsNullOrEmpty(request.Document.RKN))
            {
                eczaneSatisIptalRequest.Urunler = productCodes;
            }
            else
            {
                eczaneSatisIptalRequest.Urunler = new List<ProductItem>();
            }


            EczaneSatisIptalResponse eczaneSatisIptalResponse = new EczaneSatisIptalResponse();
            // Success is set before the call and is only cleared by a service or matching failure.
            response.IsTransactionSuccess = true;
            try
            {
                eczaneSatisIptalResponse = EczaneSatisIptal.ServiceEntegration(eczaneSatisIptalRequest);
            }
            catch (Exception ex)
            {
                response.HasErrorMessage = true;
                response.ErrorMessageText = ex.Message;
                response.IsTransactionSuccess = false;
                // Copying the local products with code "99999" lets the matching loop below mark
                // every QR code 99999, since these products hold the same GTINs and upper-cased
                // serials it searches for.
                eczaneSatisIptalResponse.Urunler = productCodes;
                eczaneSatisIptalResponse.Urunler.ForEach(x => x.WarningCodes = "99999");
            }
            // After a failure this is the NotificationID of a freshly constructed response.
            response.NotificationID = eczaneSatisIptalResponse.NotificationID;
            try
            {
                var qrKodlar = request.QRKodListe;

                // A null QR list throws on Count and is handled by the catch below as a failure.
                for (int i = 0; i < qrKodlar.Count; i++)
                {
                    var currentCode = qrKodlar[i];
                    // Only the first reply product with the same GTIN and upper-cased serial is
                    // used; a QR code with no match keeps its current karekod_durum.
                    var itsKarekod = eczaneSatisIptalResponse.Urunler.Where(ex => ex.QRCode.GlobalTradeProductNo == currentCode.global_ticaret_numarasi && ex.QRCode.SerieNumber == currentCode.seri_numarasi.ToUpper()).FirstOrDefault();
                    int cevapKodu = 0;
                    if (itsKarekod != null)
                    {
                        // An unparseable code leaves cevapKodu at 0, which is written as the
                        // status.
                        int.TryParse(itsKarekod.WarningCodes, out cevapKodu);
                        qrKodlar[i].karekod_durum = cevapKodu;
                        // Unknown codes are only warned about, and nothing is logged when Logger
                        // is null.
                        if (ITSCevapKodlari.CevapKodlari.Where(ex => ex.CevapKodu == qrKodlar[i].karekod_durum).ToList().FirstOrDefault() == null)
                        {
                            Logger?.Warn($"Karekod için açıklama dönmedi : GTIN = {qrKodlar[i].global_ticaret_numarasi} - Seri = {qrKodlar[i].seri_numarasi} - Parti = {qrKodlar[i].parti_numarasi} - Miad = {qrKodlar[i].miad.ToString("yyMMdd")} \n Hata Kodu={qrKodlar[i].karekod_durum}");
                        }
                    }

                }

                // The request's own list is returned, with statuses written into it in place.
                response.QRKodListe = qrKodlar;
            }
            catch (Exception ex)
            {
                Logger?.Error("İts iptal işlemleri sırasında hata oluştu.", ex);
                response.IsTransactionSuccess = false;
            }

            return response;
        }
    }
}
