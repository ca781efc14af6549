/*
 * Updates a ralsarel_tbl_hesaplar row. UpdateParametersBuilder turns the item into a parameter
 * bag, fun_hesaplar_update runs with it, and the same item is echoed back as UpdatedItem. Nothing
 * the function returns is copied into the item, so UpdatedItem shows what the caller sent, not
 * what was stored. The transaction is classified under Carikasa_Eft as an Update operation.
 * Exceptions inside the try leave UpdatedItem unset and report failure.
 */
using RALSAREL.Business.Transactions;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data.DBExecuter.Interfaces;
using RALSAREL.Data.DependencyController;

namespace RALSAREL.Business.Transactions.Commercial.Current.BankAccounts
{
    //HesapUpdate
    public class BankAccountUpdateTransaction : BaseBusinessTransaction
    {
        public override AuthenticationFunctionType FunctionType
        {
            get
            {
                return AuthenticationFunctionType.Carikasa_Eft;
            }
        }
        public override AuthenticationOperationType OperationType
        {
            get
            {
                return AuthenticationOperationType.Update;
            }
        }
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ObjectUpdateRequest request = RequestMessage as ObjectUpdateRequest;
            ObjectUpdateResponse responseMessage = new ObjectUpdateResponse();
            // This line is outside the try, so a null or wrongly typed request throws to the
            // caller. A wrongly typed UpdateItem becomes null and is passed to the builder inside
            // the try.
            var updateItem = request.UpdateItem as ralsarel_tbl_hesaplar;



            ICommandExecuter executer = Build.GetCommandExecuter();
            try
            {
                var SpParameters = RALSAREL.Common.Helpers.ParameterHelper.UpdateParametersBuilder.Build<ralsarel_tbl_hesaplar>(updateItem);
                var resultBag = executer.ExecuteSpReader("fun_hesaplar_update", SpParameters);
                
                // Success here means only that the call did not throw. The function's result is
                // not examined.
                responseMessage.IsTransactionSuccess = true;
                responseMessage.UpdatedItem = updateItem;

            }
            catch
            {
                responseMessage.IsTransactionSuccess = false;
            }
            return responseMessage;
        }
    }
}
