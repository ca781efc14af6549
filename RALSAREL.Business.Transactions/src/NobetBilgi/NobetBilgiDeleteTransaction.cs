/*
 * Deletes one record by passing the request's id to the database function fun_nobet_bilgi_delete,
 * and reports only whether the call threw. A null request or one that is not an
 * ObjectDeleteRequest becomes null after the as-cast, so reading its id throws inside the try and
 * the caller gets a failed response instead.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;

namespace RALSAREL.Business.Transactions.NobetBilgi
{
    public class NobetBilgiDeleteTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ObjectDeleteRequest request = RequestMessage as ObjectDeleteRequest;
            ObjectDeleteResponse response = new ObjectDeleteResponse();
            ICommandExecuter comm = Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                int id = request.id;
                object deletedItem = request.DeleteItem;

                ParameterBag paramBag = new ParameterBag();
                // The name _id has to match the argument name of fun_nobet_bilgi_delete.
                paramBag.AddNewParameter("_id", id);

                // The reader result is discarded, so success means only that the call returned
                // without throwing.
                comm.ExecuteSpReader("fun_nobet_bilgi_delete", paramBag);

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
