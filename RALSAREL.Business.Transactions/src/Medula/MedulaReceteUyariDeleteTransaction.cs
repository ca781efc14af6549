/*
 * Deletes one prescription warning record by its id through fun_satis_uyari_kodu_delete. The
 * record arrives as the generic DeleteItem of an ObjectDeleteRequest. Only its id property is sent
 * to the database.
 */
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Data;
using RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Business.Transactions.Medula
{
    public class MedulaReceteUyariDeleteTransaction : BaseBusinessTransaction
    {
        #region RequestTransactions
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ObjectDeleteRequest request = RequestMessage as ObjectDeleteRequest;
            ObjectDeleteResponse response = new ObjectDeleteResponse();
            ralsarel_tbl_medula_recete_uyari deletedObject;
            // The executer is built outside the try block, so a failure while creating it reaches
            // the caller instead of becoming a failed response.
            var executer = Data.DependencyController.Build.GetCommandExecuter();
            try
            {

                // A null DeleteItem reports failure without calling the database.
                if (request.DeleteItem != null)
                {
                    // A DeleteItem of another type becomes null here; reading its id then throws,
                    // and the catch reports failure.
                    deletedObject = request.DeleteItem as ralsarel_tbl_medula_recete_uyari;

                    var parameterBag = new Data.DBExecuter.DBHelpers.ParameterBag();
                    parameterBag.AddNewParameter("_id", deletedObject.id);
                    // The function's result is not read, so success means only that the call
                    // returned without an exception, whether or not a row was deleted.
                    executer.ExecuteSpReader("fun_satis_uyari_kodu_delete", parameterBag);
                    response.IsTransactionSuccess = true;
                }
                else
                {
                    response.IsTransactionSuccess = false;
                }
            }
            catch
            {
                response.IsTransactionSuccess = false;
            }

            return response;
        }
        #endregion
    }
}
