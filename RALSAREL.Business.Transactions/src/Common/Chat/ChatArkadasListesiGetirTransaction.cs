/*
 * Asks the chat service for the friend list of the request's JabberID and returns it in a
 * ChatArkadasListesiResponse. If the call throws, the response reports failure through
 * IsTransactionSuccess.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Objects.BusinessMessages.Common.Chat;
using RALSAREL.Common.Objects.CommonObjects.SystemTypes;
using RALSAREL.Entegration.ChatServiceEntegration;
using System;

namespace RALSAREL.Business.Transactions.Common.Chat
{
    public class ChatArkadasListesiGetirTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest requestMessage = null)
        {
            ChatArkadasListesiRequest request = requestMessage as ChatArkadasListesiRequest;
            ChatArkadasListesiResponse serviceResponse = new ChatArkadasListesiResponse();
            try
            {
                // A request that is null or not a ChatArkadasListesiRequest skips the service call
                // and leaves ArkadasListesi unset, yet still reports success.
                if (request != null)
                {
                    ArkadasListesi response = ServiceExecuter.ArkadasListesiGetir(request.JabberID);
                    serviceResponse.ArkadasListesi = response;
                }

                serviceResponse.IsTransactionSuccess = true;
            }
            catch (Exception)
            {
                serviceResponse.IsTransactionSuccess = false;
            }
            return serviceResponse;
        }
    }
}
