/*
 * Calls a stored function that closes collection records in bulk, passing the user id from the
 * request header.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Data.DBExecuter.DBHelpers;

namespace RALSAREL.Business.Transactions.Ticari.Satis
{
    public class TahsilatTumunuKapatTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ObjectSelectAllRequest request = RequestMessage as ObjectSelectAllRequest;
            ObjectSelectAllResponse response = new ObjectSelectAllResponse();
            var cmd = Data.DependencyController.Build.GetCommandExecuter();

            try
            {
                ParameterBag prr = new ParameterBag();

                prr.AddNewParameter("_user_id", request.Header.User.UserId);

                // This runs as a reader, but any returned rows are ignored. Only the absence of an
                // exception decides success.
                cmd.ExecuteSpReader("fun_kasa_tahsilat_tumunu_kapat", prr);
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
