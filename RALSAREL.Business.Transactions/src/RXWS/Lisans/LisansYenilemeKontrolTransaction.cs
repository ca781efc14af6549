/*
 * Retrieves licence information for a portal user from the remote service via
 * RxAppRestHelper.LicenceInfo and derives a renewal month from its endDate. A successful reply
 * fills the response with that info and DateHelper.AyGetir's result. An unsuccessful reply or any
 * exception is logged and fills an empty RxAppLicenceInfoResponse and a fixed error text instead.
 * As a result, RxAppLicenceInfoResponse is non-null in every returned response.
 */
namespace RALSAREL.Business.Transactions.RXWS.Lisans
{
    using RALSAREL.Common.BusinessMessages;
    using RALSAREL.Common.Exceptions;
    using RALSAREL.Common.Helpers;
    using RALSAREL.Common.Objects.CommonObjects.RxApp.Response;
    using RALSAREL.Common.Objects.Logs;
    using RALSAREL.Entegration.RxAppEntegration.Service;
    using System;
    using System.Reflection;
    using RALSAREL.Common.Helpers.RxHelper;

    public class LisansYenilemeKontrolTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// One logger is shared by all instances and named after this class.
        /// </summary>
        private static readonly RalsarelLogger log = RalsarelLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            LisansYenilemeKontrolResponse response = new LisansYenilemeKontrolResponse();
            try
            {
                LisansYenilemeKontrolRequest lisansKontrolRequest = RequestMessage as LisansYenilemeKontrolRequest;
                RxAppLicenceInfoResponse result = RxAppRestHelper.LicenceInfo(lisansKontrolRequest.RxPortalKullaniciAdi, lisansKontrolRequest.RxPortalKullaniciParola);
                if (result.IsResponseSuccess)
                {
                    response.IsTransactionSuccess = true;
                    response.RxAppLicenceInfoResponse = result;
                    // The month is computed from the info just stored on the response, so a
                    // failure in AyGetir lands in the catch. There the stored info is replaced by
                    // an empty one.
                    response.YenilemeAyi = DateHelper.AyGetir(response.RxAppLicenceInfoResponse.endDate);
                }
                else
                {
                    // The warning records only the user name; the password is never written to the
                    // log.
                    log.Warn("[LisansYenilemeKontrolTransaction]  lisans bilgileri alınamadı.  kullanici : " + lisansKontrolRequest.RxPortalKullaniciAdi);

                    response.IsTransactionSuccess = false;
                    response.RxAppLicenceInfoResponse = new RxAppLicenceInfoResponse();
                    response.YenilemeAyi = "Hata: Yenileme Tarihi Alınamadı";

                }
            }
            catch (Exception ex)
            {
                // Catches a null or wrongly typed request as well as failures from the REST call
                // and the date conversion. All of them produce the same error text as an
                // unsuccessful reply.
                log.Error("[LisansYenilemeKontrolTransaction]", ex);

                response.IsTransactionSuccess = false;
                response.RxAppLicenceInfoResponse = new RxAppLicenceInfoResponse();
                response.YenilemeAyi = "Hata: Yenileme Tarihi Alınamadı";
            }

            return response;
        }

    }
}
