/*
 * Sends an e-mail through RalsarelServiceClient.EPostaGonder, passing the request's File, Subject
 * and Body to the address stored in EczaneAyarlari.Ayarlar.eposta_adresi. The service's boolean
 * result becomes IsTransactionSuccess, and any exception turns it false without logging.
 */
using System;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Raporlar.IslemRaporlari;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.StaticData.Ayarlar;
using RALSAREL.Entegration.UpdateServiceEntegration.UpdateService;


namespace RALSAREL.Business.Transactions.Reports.IslemRapor
{
    public class GunSonuEpostaGonderTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest requestMessage = null)
        {
            GunSonuEPostaGonderRequest requestMsg = requestMessage as GunSonuEPostaGonderRequest;
            BaseBusinessResponse responseMsg = new BaseBusinessResponse();
            try
            {
                // A null or wrongly typed request skips sending and leaves IsTransactionSuccess at
                // the response's initial value; a new client is created on every call.
                if (requestMsg != null)
                {
                    RalsarelServiceClient ralsarelService = new RalsarelServiceClient();
                    responseMsg.IsTransactionSuccess =
                        ralsarelService.EPostaGonder(EczaneAyarlari.Ayarlar.eposta_adresi, requestMsg.File,requestMsg.Subject,requestMsg.Body);
                }

            }
            catch (Exception)
            {
                responseMsg.IsTransactionSuccess = false;
            }
            return responseMsg;
        }
    }
}
