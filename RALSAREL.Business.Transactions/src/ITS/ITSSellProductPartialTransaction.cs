/*
 * Reports a pharmacy sale of products to the ITS service. It builds the ITS user from pharmacy
 * settings, checks it, and then calls EczaneSatis.ServiceEntegration either once or in batches of
 * 100 products, merging the batch results. After the call, it pairs each requested product's QR
 * code with the matching product in the service response by GTIN and serial number. It stores the
 * parsed warning code, copies party number and expiry back onto the response product, and logs any
 * code with no known description.
 */
using RALSAREL.Common.BusinessMessages.ITS;
using RALSAREL.Common.Exceptions;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.SystemTypes;
using RALSAREL.Common.StaticData;
using RALSAREL.Common.StaticData.Ayarlar;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Entegration.ITS.Entegration;
using System;
using System.Linq;
using System.Collections.Generic;
using System.Data;


namespace RALSAREL.Business.Transactions.ITS
{
    public class ITSSellProductPartialTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// This field is overwritten on every read of TestITSUser, so a value given through the
        /// setter does not survive the next get.
        /// </summary>
        RALSAREL.Common.Objects.SystemTypes.ITSUser _itsUser;

        /// <summary>
        /// TestITSUser yapısının Hata Mesajı
        /// </summary>
        /// <param name="iInfo"></param>
        /// <returns></returns>
        private string CheckItsInfoGetExceptionMessage(RALSAREL.Common.Objects.SystemTypes.ITSUser iInfo)
        {
            string result = string.Empty;
            List<string> lstExceptionMessages = new List<string>();
            // Each credential field is compared with the literal "0"; every match adds its label
            // to the list of missing items.
            if (iInfo.GLN == "0")
            {
                lstExceptionMessages.Add("GLN No");
            }
            if (iInfo.Username == "0")
            {
                lstExceptionMessages.Add("ITS Kullanıcı Adı");
            }
            if (iInfo.Password == "0")
            {
                lstExceptionMessages.Add("ITS Şifre");
            }
            if (lstExceptionMessages.Count > 0)
            {
                // With GLN and password both "0", the result is this header followed by "\nGLN
                // No\nITS Şifre"; with no matches it stays empty, which the getter tests.
                result = "Eksik veya girilmemiş bilgi/bilgiler bulunmaktadır." +
                         "Eksik bilgi/bilgiler şu şekildedir:";
                foreach (var exmes in lstExceptionMessages)
                {
                    result = string.Format("{0}\n{1}", result, exmes);
                }
            }
            return result;
        }

        /// <summary>
        /// ITS İşlemlerinin Aktif Kullanıcısı.
        /// </summary>
        public RALSAREL.Common.Objects.SystemTypes.ITSUser TestITSUser
        {
            get
            {
                decimal userName = 0;
                decimal glnNo = 0;
                // The third constructor argument comes from the its_aciklama setting and the
                // fourth from its_sifre.
                string userPassword = EczaneAyarlari.Ayarlar.its_aciklama;
                string password = EczaneAyarlari.Ayarlar.its_sifre;

                userName = ConvertHelper.StrToDecimal(EczaneAyarlari.Ayarlar.its_kullanici_adi);
                glnNo = ConvertHelper.StrToDecimal(EczaneAyarlari.Ayarlar.gln_no);

                // A new user is built from the settings on every read, and validation and the
                // maintenance check run again each time.
                _itsUser = new ITSUser(userName, glnNo, userPassword, password, ITSUserType.ECZANE);


                string message = CheckItsInfoGetExceptionMessage(_itsUser);
                if (message != string.Empty)
                {
                    // The missing-fields text is thrown as a RALSARELException, so
                    // ExecuteTransaction can copy its message into the response.
                    throw new RALSARELException(0, message, true);
                }

                // This check runs only after the credential fields pass, and any exception it
                // raises reaches the caller the same way.
                EczaneAyarlari.CheckITSMaintance();

                return _itsUser;
            }
            set
            {
                _itsUser = value;
            }
        }
        /// <summary>
        /// Runs user setup, the service call and QR-code matching in that order. Each stage has its
        /// own try, and the first two return early on failure.
        /// </summary>
        public override RALSAREL.Common.BusinessMessages.BaseBusinessResponse ExecuteTransaction(RALSAREL.Common.BusinessMessages.BaseBusinessRequest RequestMessage = null)
        {

            ITSSellProductRequest request = RequestMessage as ITSSellProductRequest;//Malzeme Sorgusu için gerekli parametreler geliyor
            ITSSellProductResponse response = new ITSSellProductResponse();// Sorgu tamamlandıktan sonra bilgilerin tutulduğu yapı

            EczaneSatisRequest serviceRequest = new EczaneSatisRequest();
            try
            {
                //3-Entegrasyonu gonderecek TestITSUser yapısını oluşturuyoruz.
                serviceRequest.ActiveUser = this.TestITSUser;
            }
            catch (Exception exItsUser)
            {
                // The exact type is compared, so only a RALSARELException itself sets the error
                // text; any other failure returns just a false flag.
                if (exItsUser.GetType() == typeof(RALSARELException))
                {
                    response.HasErrorMessage = true;
                    response.ErrorMessageText = (exItsUser as RALSARELException).Message;
                }
                response.IsTransactionSuccess = false;
                return response;
            }


            //4-Ilk olarak yapiyi dolduruyoruz=>Request to sendRequest
            serviceRequest.StakeholderCode = this.TestITSUser.GLN;
            // The request's product list itself, not a copy, becomes the service request's list.
            serviceRequest.Urunler = request.Products;
            serviceRequest.TargetStakeHolder = request.TargetStakeHolder;
            serviceRequest.Document = request.Document;

            //5-Bilgiler Dolduktan Sonra Servis Cagrisi Yapiliyor
            EczaneSatisResponse serviceResponse = new EczaneSatisResponse();


            List<RALSAREL.Common.Objects.DataBaseTypes.ralsarel_tbl_qr_kod> qrKodlar = new List<ralsarel_tbl_qr_kod>();

            //Products 100'den fazlaysa parçalayarak sorguyu yap
            try
            {
                // Example: 250 products give batches of 100, 100 and 50, so three service calls;
                // their products are appended in order and their notification ids are joined as
                // "a,b,c". Exactly 100 products take the single-call path.
                if (serviceRequest.Urunler.Count > 100)
                {
                    serviceResponse = new EczaneSatisResponse();
                    serviceResponse.Urunler = new List<RALSAREL.Common.Objects.Product.ProductItem>();
                    List<RALSAREL.Common.Objects.Product.ProductItem> _products = serviceRequest.Urunler;
                    while (_products.Count > 0)
                    {
                        EczaneSatisRequest _subRequest = new EczaneSatisRequest();
                        _subRequest.ActiveUser = this.TestITSUser;
                        _subRequest.TargetStakeHolder = request.TargetStakeHolder;
                        _subRequest.StakeholderCode = this.TestITSUser.GLN;
                        _subRequest.Document = request.Document;
                        // Take(100).ToList makes a new list, but the last batch of 100 or fewer
                        // sends the remaining list object itself.
                        _subRequest.Urunler = _products.Count > 100 ? _products.Take(100).ToList() : _products;
                        // If any batch throws, the catch below returns failure and the results of
                        // batches already completed are dropped from the response.
                        EczaneSatisResponse _subResponse = EczaneSatis.ServiceEntegration(_subRequest);

                        //Parçalardan gelen responseları birleştiriyoruz.
                        serviceResponse.Urunler.AddRange(_subResponse.Urunler);
                        // Each batch is a notification of its own; their IDs are kept in order,
                        // joined with commas.
                        serviceResponse.NotificationID = string.IsNullOrEmpty(serviceResponse.NotificationID) ? _subResponse.NotificationID : serviceResponse.NotificationID + "," + _subResponse.NotificationID;

                        //Kalan Miktar 100den fazlaysa işlemi tekrarla
                        if (_products.Count > 100)
                            _products = _products.Skip(100).ToList();
                        else
                            _products = new List<RALSAREL.Common.Objects.Product.ProductItem>();
                    }
                }
                else
                {
                    serviceResponse = EczaneSatis.ServiceEntegration(serviceRequest);
                }
            }
            catch (Exception serviceError)
            {
                response.HasErrorMessage = true;
                response.ErrorMessageText = serviceError.Message;
                response.IsTransactionSuccess = false;
                return response;
            }

            // Success, notification id and products are set before QR matching, so they are
            // returned even if the matching step later sets the flag to false.
            response.IsTransactionSuccess = true;
            response.NotificationID = serviceResponse.NotificationID;
            response.Products = serviceResponse.Urunler;
            try
            {
                // Party and serial numbers are uppercased so the serial comparison below matches
                // the response regardless of case; the GTIN is compared exactly.
                foreach (RALSAREL.Common.Objects.Product.ProductItem item in request.Products)
                {
                    ralsarel_tbl_qr_kod qrKod = new ralsarel_tbl_qr_kod();
                    qrKod.miad = item.QRCode.ExpirenceDate;
                    qrKod.global_ticaret_numarasi = item.QRCode.GlobalTradeProductNo;
                    qrKod.parti_numarasi = item.QRCode.PartyNumber.ToUpper();
                    qrKod.seri_numarasi = item.QRCode.SerieNumber.ToUpper();
                    qrKodlar.Add(qrKod);
                }
                for(int i=0;i<qrKodlar.Count;i++)
                {
                    ralsarel_tbl_qr_kod currentCode=qrKodlar[i];
                    // Takes the first response product with the same GTIN and the same uppercased
                    // serial; if none matches, indexing [0] throws and the catch stops the rest of
                    // the loop.
                    RALSAREL.Common.Objects.Product.ProductItem ntdm = serviceResponse.Urunler.Where(ex=>ex.QRCode.GlobalTradeProductNo == currentCode.global_ticaret_numarasi && ex.QRCode.SerieNumber != null && ex.QRCode.SerieNumber.ToUpper() == currentCode.seri_numarasi).ToList()[0];
                    int errorCode;
                    // If WarningCodes is not an integer, TryParse leaves errorCode at 0; for
                    // example, "abc" stores status 0.
                    int.TryParse(ntdm.WarningCodes, out errorCode);


                    qrKodlar[i].karekod_durum = errorCode;
                    // Looks up the first static answer-code entry for this status, or null when
                    // the code is not listed.
                    RALSAREL.Common.Objects.Commercial.ITS.ITSResponseCode res=RALSAREL.Common.StaticData.ITSCevapKodlari.CevapKodlari.Where(ex=>ex.CevapKodu == qrKodlar[i].karekod_durum).ToList().FirstOrDefault();
                    // Overwrites the matched response product's party number with the uppercased
                    // request value and its expiry with the request's.
                    ntdm.QRCode.PartyNumber = qrKodlar[i].parti_numarasi;
                    ntdm.QRCode.ExpirenceDate = qrKodlar[i].miad;

                    // A status with no known description writes a log containing GTIN, serial,
                    // party, expiry as yyMMdd and the code, named with a timestamp down to
                    // milliseconds.
                    if (res==null)
                        RALSAREL.Common.Helpers.SystemHelpers.SaveLogs($"Karekod için açıklama dönmedi : GTIN = {qrKodlar[i].global_ticaret_numarasi} - Seri = {qrKodlar[i].seri_numarasi} - Parti = {qrKodlar[i].parti_numarasi} - Miad = {qrKodlar[i].miad.ToString("yyMMdd")} \n Hata Kodu={qrKodlar[i].karekod_durum}",
                        $"ITS_HATA_LOG_{DateTime.Now.Year}_{DateTime.Now.Month}_{DateTime.Now.Day}_{DateTime.Now.Hour}_{DateTime.Now.Minute}_{DateTime.Now.Second}_{DateTime.Now.Millisecond}");
                }

                // A failure in this block only clears the flag; NotificationID and Products set
                // above stay in the response.
                response.IsTransactionSuccess = true;
            }
            catch
            {
                response.IsTransactionSuccess = false;
            }


            return response;
        }
    }
}
