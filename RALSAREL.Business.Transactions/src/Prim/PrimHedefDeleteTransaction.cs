/*
 * Deletes a prim target by passing the ObjectDeleteRequest's id to fun_prim_hedef_delete. Success
 * means only that the call returned. Any exception, including one from a null or wrongly typed
 * request, is caught and reported as a failed response.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;

namespace RALSAREL.Business.Transactions.Prim
{
    public class PrimHedefDeleteTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var request = RequestMessage as ObjectDeleteRequest;
            var response = new ObjectDeleteResponse();

            ICommandExecuter comm = Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                var id = request.id;
                var deletedItem = request.DeleteItem;

                #region Parameter Settings
                ParameterBag paramBag = new ParameterBag();
                // The id is read again from the request, and only this one parameter is sent.
                paramBag.AddNewParameter("_id", request.id);

                // The reader result is ignored, so the outcome depends only on whether the
                // function raises an error.
                comm.ExecuteSpReader("fun_prim_hedef_delete",paramBag);
                #endregion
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
