/*
 * Creates or updates a user on the Mediclaim service and returns the service's message. It passes
 * the configured EOS id, user and password, together with the request's UserName and Password, to
 * MediclaimReceteGetter.UserInsertUpdate.
 */
using RALSAREL.Business.Transactions.Commercial.Product;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.BusinessMessages.Provizyon;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Entegration.Mediclaim;
using RALSAREL.Entegration.Mediclaim.MediclaimWebService;
using RALSAREL.Common.StaticData;

namespace RALSAREL.Business.Transactions.Mediclaim
{
    public class InsertUpdateMediclaimUserTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var request = RequestMessage as MediclaimUserRequest;
            MediclaimUserResponse response = new MediclaimUserResponse();
            try
            {
                // The message is stored as returned, and success is true whenever the call does
                // not throw, whatever the message says. A null request also lands in the catch and
                // returns false.
                response.Message = MediclaimReceteGetter.UserInsertUpdate(RALSAREL.Common.StaticData.Ayarlar.MediclaimInfo._EOSID, RALSAREL.Common.StaticData.Ayarlar.MediclaimInfo._EOSUser, RALSAREL.Common.StaticData.Ayarlar.MediclaimInfo._EOSPassword, request.UserName, request.Password);
            }
            catch
            {
                response.IsTransactionSuccess = false;
                return response;
            }
            response.IsTransactionSuccess = true;
            return response;
        }
    }
}
