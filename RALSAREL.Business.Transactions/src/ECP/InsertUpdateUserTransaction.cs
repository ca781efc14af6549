/*
 * Sends a user name and password to the ECP service through ECPReceteGetter.UserInsertUpdate,
 * authenticating with the EOS credentials from Ayarlar.ECPInfo, and returns the service's reply in
 * Message.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.ECP;
using RALSAREL.Common.StaticData;
using RALSAREL.Entegration.ECP.Entegration;

namespace RALSAREL.Business.Transactions.ECP
{
    public class InsertUpdateUserTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ECPUserRequest request = RequestMessage as ECPUserRequest;

            ECPUserResponse response = new ECPUserResponse();

            try
            {
                // Message holds whatever string the service returns. Success here only means no
                // exception was thrown, not that the service accepted the user.
                response.Message  = ECPReceteGetter.UserInsertUpdate(RALSAREL.Common.StaticData.Ayarlar.ECPInfo._EOSID, 
                    RALSAREL.Common.StaticData.Ayarlar.ECPInfo._EOSUser, 
                    RALSAREL.Common.StaticData.Ayarlar.ECPInfo._EOSPassword, 
                    request.UserName, 
                    request.Password);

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
