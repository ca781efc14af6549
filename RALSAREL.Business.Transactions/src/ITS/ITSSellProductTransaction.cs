/*
 * Reports a pharmacy sale of products to ITS and checks the per-code warning the service returns.
 * ExecuteTransaction builds the ITS user from settings, copies the products, target stakeholder
 * and document into an EczaneSatisRequest, and calls the sale service. Errors at each stage return
 * early with their own message. On a reply it records the notification id and products, then
 * matches each requested code to its returned entry by GTIN and serial and parses its warning
 * code. It logs any code that has no entry in the ITS answer-code table.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.ITS;
using RALSAREL.Entegration.ITS.Entegration;
using RALSAREL.Common.Objects.SystemTypes;
using RALSAREL.Common.Exceptions;
using RALSAREL.Common.StaticData;
using RALSAREL.Common.Helpers;
namespace RALSAREL.Business.Transactions.ITS
{
    public class ITSSellProductTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// Every read of TestITSUser overwrites this, so a value given to the setter is replaced on
        /// the next read.
        /// </summary>
        ITSUser _itsUser;

        /// <summary>
        /// Lists each field that reads exactly "0" under a fixed Turkish header, one per line. It
        /// returns an empty string when none does, and the getter treats only that as success.
        /// </summary>
        private string CheckItsInfoGetExceptionMessage(ITSUser iInfo)
        { 
            string message=string.Empty;
            List<string> noEksik = new List<string>();
            if (iInfo.GLN == "0")
            {
                noEksik.Add("GLN No");
            }
            
            if (iInfo.Username == "0")
            {
                noEksik.Add("ITS Kullanıcı Adı");
            }
            if (iInfo.Password == "0")
            {
                noEksik.Add("ITS Şifre");
           
            }
            if (noEksik.Count > 0)
            {
                message = "Eksik veya girilmemiş bilgi/bilgiler bulunmaktadır.Eksik bilgi/bilgiler şu şekildedir:";
                foreach (string noState in noEksik)
                {
                    message = string.Format("{0}\n{1}", message, noState);
                }
        
            }
            return message;
        }
        /// <summary>
        /// The getter rebuilds the user from the pharmacy settings on every read. It throws a
        /// RALSARELException when any field is missing, and it runs the maintenance check only after
        /// the fields pass. Each read therefore repeats both checks.
        /// </summary>
        public ITSUser TestITSUser
        {
            get
            {
                decimal NoInfo=0;
                decimal GLNno=0;
               string glnInfo=RALSAREL.Common.StaticData.Ayarlar.EczaneAyarlari.Ayarlar.its_aciklama;
               string its_pass = RALSAREL.Common.StaticData.Ayarlar.EczaneAyarlari.Ayarlar.its_sifre;
               NoInfo=ConvertHelper.StrToDecimal(RALSAREL.Common.StaticData.Ayarlar.EczaneAyarlari.Ayarlar.its_kullanici_adi);
               GLNno=ConvertHelper.StrToDecimal(RALSAREL.Common.StaticData.Ayarlar.EczaneAyarlari.Ayarlar.gln_no);
               _itsUser = new ITSUser(NoInfo, GLNno, glnInfo, its_pass, ITSUserType.Eczane);
                string excMessage=  CheckItsInfoGetExceptionMessage(_itsUser);
                if (excMessage!=string.Empty)
                {
                    throw new RALSARELException(0,excMessage, true);
                
                
                }
                RALSAREL.Common.StaticData.Ayarlar.EczaneAyarlari.CheckITSMaintance();
                return _itsUser; 
            }
            set { _itsUser = value; }
        }
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {

            ITSSellProductRequest request = RequestMessage as ITSSellProductRequest;
            ITSSellProductResponse response = new ITSSellProductResponse();

            EczaneSatisRequest esRequest = new EczaneSatisRequest();
            try
            {
                // Only building the user is guarded here, so an exception from it ends the
                // transaction before anything is sent.
                esRequest.ActiveUser = TestITSUser;
            }
            catch (Exception exc)
            {

                // Only an exception of exactly type RALSARELException gives its text to the user.
                // Any other failure, including a subclass, returns unsuccessful with no message.
                if (exc.GetType() == typeof(RALSARELException))
                {
                    response.HasErrorMessage = true;
                    response.ErrorMessageText = (exc as RALSARELException).Message;
                }
                response.IsTransactionSuccess = false;
                return response;
            }
            // Reading TestITSUser again rebuilds the user and repeats both checks.
            esRequest.StakeholderCode = this.TestITSUser.GLN;
            esRequest.Urunler = request.Products;
            esRequest.TargetStakeHolder = request.TargetStakeHolder;
            esRequest.Document = request.Document;
           EczaneSatisResponse esResponse=new EczaneSatisResponse();
            try
            {
                // An exception of any type from the service returns its own message text, unlike
                // the user check above.
                esResponse = EczaneSatis.ServiceEntegration(esRequest);

            }
            catch (Exception exc)
            {
                response.HasErrorMessage = true;
                response.ErrorMessageText = exc.Message;
                response.IsTransactionSuccess = false;
                return response;
            }

            // A missing product list together with notification id "-1" is read as wrong ITS or
            // GLN settings. The response returns with the settings message, and the success flag
            // is not set here.
            if (esResponse.Urunler==null && esResponse.NotificationID=="-1")
            {
                response.HasErrorMessage = true;
                response.ErrorMessageText = "ITS, GLN bilgileri eksik ya da yanlıştır. Ayarlara giderek kontrol ediniz.";
                return response;
            }
            // Success is set before the warning codes are checked; the loop below can still reset
            // it to false.
            response.IsTransactionSuccess = true;
            response.NotificationID=esResponse.NotificationID;
            response.Products=esResponse.Urunler;

            try
            {
                // Builds one record per requested product, in request order, with expiry, GTIN and
                // upper-cased lot and serial. Index i in the loop below follows the same order.
                var qrKodlar = new List<RALSAREL.Common.Objects.DataBaseTypes.ralsarel_tbl_qr_kod>();
                foreach (var product in request.Products)
                {
                    var qrKod = new RALSAREL.Common.Objects.DataBaseTypes.ralsarel_tbl_qr_kod();
                    qrKod.miad = product.QRCode.ExpirenceDate;
                    qrKod.global_ticaret_numarasi = product.QRCode.GlobalTradeProductNo;
                    qrKod.parti_numarasi = product.QRCode.PartyNumber.ToUpper(); // Gelen Değerlere Göre Yazılan Sorgularda Karışıklık Olmaması için kodlar girilirken hepsi Buyuk Harfe Çevirilir.
                    qrKod.seri_numarasi = product.QRCode.SerieNumber.ToUpper(); // Gelen Değerlere Göre Yazılan Sorgularda Karışıklık Olmaması için kodlar girilirken hepsi Buyuk Harfe Çevirilir.
                    qrKodlar.Add(qrKod);
                }
                for (int i = 0; i < qrKodlar.Count; i++)
                {
                    var currentCode = qrKodlar[i];
                    // Matching uses GTIN plus serial. The serial was upper-cased above, so the
                    // returned serial is upper-cased the same way before comparing. Indexing an empty
                    // match list throws, and the catch below marks the transaction unsuccessful.
                    var currentInfo = esResponse.Urunler.Where(ex => ex.QRCode.GlobalTradeProductNo == currentCode.global_ticaret_numarasi && ex.QRCode.SerieNumber != null && ex.QRCode.SerieNumber.ToUpper() == currentCode.seri_numarasi).ToList();
                    int karekodCevap;
                    // TryParse leaves 0 when WarningCodes is null or not a number, so "10201"
                    // gives 10201 but "abc" gives 0. Only the first match is read if the reply
                    // repeats a code.
                    int.TryParse(currentInfo[0].WarningCodes, out karekodCevap);

                    qrKodlar[i].karekod_durum = karekodCevap;
                    // The ITS answer-code table is searched for the parsed code. A missing
                    // description is only logged and does not fail the transaction.
                    var aciklamaItem =RALSAREL.Common.StaticData.ITSCevapKodlari.CevapKodlari.Where(ex => ex.CevapKodu == qrKodlar[i].karekod_durum).ToList().FirstOrDefault();
                    if (aciklamaItem == null)
                    {
                        // The log name joins the current date and time parts with underscores and
                        // no zero padding, so it changes every millisecond. The expiry is written
                        // as two-digit year, month and day.
                        SystemHelpers.SaveLogs(string.Format("Karekod için açıklama dönmedi : GTIN = {0} - Seri = {1} - Parti = {2} - Miad = {3} \n Hata Kodu={4}", qrKodlar[i].global_ticaret_numarasi, qrKodlar[i].seri_numarasi, qrKodlar[i].parti_numarasi, qrKodlar[i].miad.ToString("yyMMdd"), qrKodlar[i].karekod_durum), string.Format("ITS_HATA_LOG_{0}_{1}_{2}_{3}_{4}_{5}_{6}", DateTime.Now.Year,DateTime.Now.Month,DateTime.Now.Day,DateTime.Now.Hour,DateTime.Now.Minute,DateTime.Now.Second,DateTime.Now.Millisecond));
                    }

                }
                response.IsTransactionSuccess = true;
            }
            catch
            {
                // Any failure while matching sets the flag to false, but the NotificationID and
                // Products set above stay in the response.
                response.IsTransactionSuccess = false;
            }
            return response;
        }
    }
}
