/*
 * Adds a roster entry in the chat service for kJabberId, passing fUsername and fLicenseMail
 * through ServiceExecuter.RosterEkleme. The response carries only a success flag, and any
 * exception is logged and reported as false.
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
    public class ChatRosterEklemeTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest requestMessage = null)
        {
            var request = requestMessage as ChatRosterEklemeRequest;
            var response = new ChatRosterEklemeResponse();
            try
            {
                if (request != null)
                {
                    ServiceExecuter.RosterEkleme(request.kJabberId, request.fUsername, request.fLicenseMail);
                    // Success is set only after RosterEkleme returns. With a null or mismatched
                    // request, neither branch here assigns IsTransactionSuccess.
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
