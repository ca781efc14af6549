/*
 * Saves one unmatched-count record under the count-screen permission with the insert-or-update
 * operation type. It builds insert parameters from the request's InsertItem and runs the
 * insert/update stored function. Any exception, including a null request, is swallowed.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Business.Transactions.Sayim
{
    public class SayimEslesmeyenlerInsertUpdateTransaction : BaseBusinessTransaction
    {
        public override AuthenticationFunctionType FunctionType
        {
            get { return AuthenticationFunctionType.SayimEkranKontrol; }
        }

        public override AuthenticationOperationType OperationType
        {
            get { return AuthenticationOperationType.InsertOrUpdate; }
        }

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var request = RequestMessage as ObjectInsertRequest;
            var response = new ObjectInsertResponse();

            var db = Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                ParameterBag paramBag = ParameterHelper.InsertParametersBuilder.Build<ralsarel_tbl_sayim_eslesmeyenler>(request.InsertItem as ralsarel_tbl_sayim_eslesmeyenler);

                db.ExecuteSpNonReader("fun_sayim_eslesmeyenler_insert_update", paramBag);
                // Success is set only once the stored function returns; when an exception is
                // swallowed the method never sets the flag, so the response keeps its default.
                response.IsTransactionSuccess = true;

            }
            catch { }

            return response;
        }


        
    }
}
