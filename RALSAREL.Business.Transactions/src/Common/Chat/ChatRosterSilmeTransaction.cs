/*
 * Removes one roster entry from the chat service by passing the request's kJabberId and fJabberId
 * straight to ServiceExecuter.RosterSilme. Only a success flag comes back, and any exception is
 * logged through SystemHelpers and reported as false.
 */
using System;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.BusinessMessages.Common.Chat;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.Interfaces;
using RALSAREL.Entegration.ChatServiceEntegration;

namespace RALSAREL.Business.Transactions.Common.Chat
{
    public class ChatRosterSilmeTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest requestMessage = null)
        {
            var request = requestMessage as ChatRosterSilmeRequest;
            var response = new ChatRosterSilmeResponse();
            try
            {
                if (request != null)
                {
                    ServiceExecuter.RosterSilme(request.kJabberId, request.fJabberId);
                    // This is set only once RosterSilme returns without throwing; a null or
                    // mismatched request leaves the flag untouched here.
                    response.IsTransactionSuccess = true;
                }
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
