/*
 * Deletes one link between a product and its icsel product by passing both ids of the request item
 * to the database function fun_icsel_urun_delete. The transaction declares write access to the
 * MustahzarTemelBilgiler function. ExecuteTransaction reads the item, builds two parameters, runs
 * the call and reports the outcome as a flag in an ObjectDeleteResponse.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Enums;

namespace RALSAREL.Business.Transactions.Commercial.Product
{
    public class IcselUrunDeleteTransaction : BaseBusinessTransaction
    {
        private const string IdentifyColumnField = "urun_id";

        public override AuthenticationFunctionType FunctionType
        {
            get { return AuthenticationFunctionType.MustahzarTemelBilgiler; }
        }
        public override AuthenticationOperationType OperationType
        {
            get { return AuthenticationOperationType.Write; }
        }

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            // A request that is not an ObjectInsertRequest makes Request null, and the item read
            // below then throws outside the try, so the exception reaches the caller. An item of
            // another type becomes null instead and fails inside the try, which reports failure.
            ObjectInsertRequest Request = RequestMessage as ObjectInsertRequest;
            ObjectDeleteResponse response = new ObjectDeleteResponse();

            var _item = Request.InsertItem as ralsarel_tbl_icsel_barkod;

            RALSAREL.Data.DBExecuter.Interfaces.ICommandExecuter executer = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);
            try
            {
                var @params = new RALSAREL.Data.DBExecuter.DBHelpers.ParameterBag();
                @params.AddNewParameter("_urun_id", _item.urun_id);
                @params.AddNewParameter("_icsel_urun_id", _item.icsel_urun_id);

                var result = executer.ExecuteSpReader("fun_icsel_urun_delete", @params);

                // Success depends only on the call returning without an exception; the returned
                // result is not read.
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
