/*
 * Updates a bank account record through fun_cari_banka_update, with parameters built from the
 * whole object by UpdateParametersBuilder, and returns the same object as UpdatedItem.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;

namespace RALSAREL.Business.Transactions.Commercial.Current.Bank
{
    public class BankCurrentUpdateTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// Declares this transaction under the current-bank function with the Update operation.
        /// </summary>
        public override AuthenticationFunctionType FunctionType
        {
            get
            {
                return AuthenticationFunctionType.CurrentBankTransaction;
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
            ObjectUpdateResponse response = new ObjectUpdateResponse();
            ralsarel_tbl_cari_banka NewItem = request.UpdateItem as ralsarel_tbl_cari_banka;
            var mExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);
            try
            {
                ParameterBag parameters = RALSAREL.Common.Helpers.ParameterHelper.UpdateParametersBuilder.Build<ralsarel_tbl_cari_banka>(NewItem);
                // The function's result is discarded, so success means only that the call did not
                // throw.
                mExecuter.ExecuteSpReader("fun_cari_banka_update", parameters);
                response.IsTransactionSuccess = true;
                // UpdatedItem is set only on success, and it is the caller's own object rather
                // than a fresh copy read back from the database.
                response.UpdatedItem = NewItem;
            }
            catch
            {
                response.IsTransactionSuccess = false;
            }

            return response;
        }
    }
}
