/*
 * Checks a chat login by passing the request's KullaniciAdi and LisansMail to
 * ServiceExecuter.GirisDogrula and returning the GirisDogrulamaBilgi it produces. The class only
 * adapts the business request and response, and it turns any thrown exception into a logged
 * failure flag.
 */
using System;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.BusinessMessages.Common.Chat;
using RALSAREL.Common.Objects.CommonObjects.SystemTypes;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.Interfaces;
using RALSAREL.Entegration.ChatServiceEntegration;

namespace RALSAREL.Business.Transactions.Common.Chat
{
    public class ChatGirisDogrulaTransaction:BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest requestMessage = null)
        {
            var request = requestMessage as ChatGirisDogrulaRequest;
            var response = new ChatGirisDogrulaResponse();
            try
            {
                // A null or differently typed request skips the service call but still reaches the
                // success flag below, so GirisBilgileri stays unset.
                if (request != null)
                {
                    GirisDogrulamaBilgi giris = ServiceExecuter.GirisDogrula(request.KullaniciAdi, request.LisansMail);
                    response.GirisBilgileri = giris;
                }
                response.IsTransactionSuccess = true;
            }
            catch (Exception ex)
            {
                SystemHelpers.SaveExceptionLog(ex);
                response.IsTransactionSuccess = false;
            }
            return response;
        }
    }
}
