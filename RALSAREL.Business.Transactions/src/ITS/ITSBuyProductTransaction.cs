/*
 * Reports a purchase of QR-coded products to the ITS service and records the outcome for each
 * code. ExecuteTransaction turns the request's codes into product items and takes credentials from
 * the pharmacy settings through TestITSUser. It sends them with MalAlim.ServiceEntegration and
 * copies each returned warning code back onto the request's own code objects. Unless the purchase
 * is an exchange (IsTakasAlim), the GTIN, batch and serial lists then go to a database function,
 * whose failure is only logged. Caught failures return a failed response, and only
 * RALSARELException messages reach the caller as text.
 */
using System;
using System.Collections.Generic;
using RALSAREL.Common.BusinessMessages.ITS;
using RALSAREL.Common.Exceptions;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Product;
using RALSAREL.Common.Objects.SystemTypes;
using RALSAREL.Common.StaticData;
using RALSAREL.Common.StaticData.Ayarlar;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Entegration.ITS.Entegration;
using System.Linq;
using System.Reflection;

namespace RALSAREL.Business.Transactions.ITS
{
    public class ITSBuyProductTransaction : BaseBusinessTransaction
    {
        #region Variables

        /// <summary>
        /// Holds the user last built by the TestITSUser getter or given to its setter; each get
        /// overwrites it.
        /// </summary>
        private ITSUser _itsUser;

        #endregion

        #region Private Methods

        /// <summary>
        /// Returns string.Empty when nothing is missing, else a header sentence with each missing
        /// field on its own line. A field counts as missing only when it equals the string "0", so
        /// empty or null values pass. For example, GLN and password both "0" give the header
        /// followed by "\nGLN No\nITS Şifre".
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

        #endregion

        #region Properties

        /// <summary>
        /// Each read rebuilds the user from the current pharmacy settings, so a value assigned
        /// through the setter is replaced on the next get.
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

                // The missing-settings check runs before the maintenance check, and its exception
                // lists every missing field at once.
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

        #endregion

        #region Overriden Methods

        /// <summary>
        /// Every caught failure returns this same response object with IsTransactionSuccess false.
        /// </summary>
        public override RALSAREL.Common.BusinessMessages.BaseBusinessResponse ExecuteTransaction(
            RALSAREL.Common.BusinessMessages.BaseBusinessRequest RequestMessage = null)
        {
            var request = RequestMessage as ITSBuyProductRequest;
            var response = new ITSBuyProductResponse();
            var qIslem = new MalAlimRequest();

            qIslem.StakeholderCode = request.StakeHolderCode;

            var urunLer = new List<ProductItem>();
            foreach (var kod in request.QRKodListe)
            {
                var urun = new ProductItem();
                urun.QRCode = new ProductQRCode();
                urun.QRCode.ExpirenceDate = kod.miad;
                urun.QRCode.GlobalTradeProductNo = kod.global_ticaret_numarasi;
                // Batch and serial are sent upper-cased, and the later match upper-cases the
                // request's serial the same way.
                urun.QRCode.PartyNumber = kod.parti_numarasi.ToUpper();
                urun.QRCode.SerieNumber = kod.seri_numarasi.ToUpper();
                urun.QRCode.XDString = kod.miad.ToString("yyMMdd");
                urunLer.Add(urun);
            }

            qIslem.Urunler = urunLer;
            try
            {

                // Read inside the try so that missing settings end as a failed response carrying
                // the RALSARELException text.
                qIslem.ActiveUser = TestITSUser;

                var iBildirim = new MalAlimResponse();
                // The service call has its own catch, so the text of any exception type reaches
                // the caller and is logged.
                try
                {
                    iBildirim = MalAlim.ServiceEntegration(qIslem);
                }
                catch (Exception exSend)
                {
                    response.HasErrorMessage = true;
                    response.ErrorMessageText = exSend.Message;
                    SystemHelpers.LogError(MethodBase.GetCurrentMethod().DeclaringType.Name, exSend);
                    response.IsTransactionSuccess = false;
                    return response;
                }
                response.IsTransactionSuccess = true;
                response.NotificationID = iBildirim.NotificationID;
                // This is the request's own list, so setting karekod_durum below changes the
                // request's items, and the response returns that same list.
                var qrKodlar = request.QRKodListe;
                for (int i = 0; i < qrKodlar.Count; i++)
                {
                    var currentCode = qrKodlar[i];

                    // Takes the first returned item whose GTIN matches and whose serial equals the
                    // request serial upper-cased; no match makes the indexer throw into the outer
                    // catch. A WarningCodes value that does not parse leaves karekodDurum at 0,
                    // the same as a parsed 0.
                    int.TryParse(iBildirim.Urunler.Where(ex =>
                            ex.QRCode.GlobalTradeProductNo == currentCode.global_ticaret_numarasi &&
                            ex.QRCode.SerieNumber == currentCode.seri_numarasi.ToUpper()).ToList()[0]
                        .WarningCodes, out var karekodDurum);
                    qrKodlar[i].karekod_durum = karekodDurum;
                    // A status with no entry among the known ITS answer codes is only written to a
                    // log file named by the current time down to milliseconds, and the loop goes
                    // on.
                    var item = ITSCevapKodlari.CevapKodlari.Where(ex =>
                            ex.CevapKodu == qrKodlar[i].karekod_durum).ToList()
                        .FirstOrDefault();
                    if (item == null)
                    {
                        SystemHelpers.LogInfo(string.Format("Karekod için açıklama dönmedi : GTIN = {0} - Seri = {1} - Parti = {2} - Miad = {3} \n Hata Kodu={4}", qrKodlar[i].global_ticaret_numarasi, qrKodlar[i].seri_numarasi, qrKodlar[i].parti_numarasi, qrKodlar[i].miad.ToString("yyMMdd"), qrKodlar[i].karekod_durum), $"ITS_HATA_LOG_{DateTime.Now.Year}_{DateTime.Now.Month}_{DateTime.Now.Day}_{DateTime.Now.Hour}_{DateTime.Now.Minute}_{DateTime.Now.Second}_{DateTime.Now.Millisecond}");
                    }
                }

                if (qrKodlar != null && qrKodlar.Count > 0 && !request.IsTakasAlim)
                {
                    // The three lists stay index-aligned with qrKodlar; batch and serial go in as
                    // the request holds them, not upper-cased.
                    var gtnList = qrKodlar.Select(ex => ex.global_ticaret_numarasi).ToList();
                    var batchList = qrKodlar.Select(ex => ex.parti_numarasi).ToList();
                    var serialList = qrKodlar.Select(ex => ex.seri_numarasi).ToList();
                    try
                    {
                        var parameters = new ParameterBag();
                        parameters.AddNewParameter("_global_ticaret_no_list", gtnList, false);
                        parameters.AddNewParameter("_parti_no_list", batchList, false);
                        parameters.AddNewParameter("_seri_no_list", serialList, false);
                        // A failure here is logged and leaves the success already set on the
                        // response unchanged.
                        Data.DependencyController.Build.GetCommandExecuter(true).ExecuteSpNonReader("fun_its_alim_karekod_guncelle", parameters);
                    }
                    catch (Exception ex)
                    {
                        SystemHelpers.LogError($"{MethodBase.GetCurrentMethod().DeclaringType.Name} - ITS alım veritabanı aktarımında hata oluştu.", ex);
                    }
                }

                response.QRKodListe = qrKodlar;
                response.IsTransactionSuccess = true;
            }
            catch (Exception ex)
            {
                // An exact type check: subclasses of RALSARELException and all other exceptions
                // leave ErrorMessageText unset and are only logged.
                if (ex.GetType() == typeof(RALSARELException))
                {
                    response.HasErrorMessage = true;
                    response.ErrorMessageText = (ex as RALSARELException).Message;
                }
                response.IsTransactionSuccess = false;
                SystemHelpers.LogError(MethodBase.GetCurrentMethod().DeclaringType.Name, ex);
                return response;
            }
            return response;
        }

        #endregion
    }
}
