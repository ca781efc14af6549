/*
 * The sent commission object is passed to the update function and handed back as UpdatedItem when
 * no exception occurs. The function's result is not read, so success means only that the call
 * returned. It does not mean a row matched. Permission is checked as CurrentBankTransaction with
 * Update, the same pair the commission insert and delete use.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using System;

namespace RALSAREL.Business.Transactions.Commercial.Current.Bank
{
    /// <summary>
    /// Updates a commission rate row and returns the object sent, not re-read from the database.
    /// </summary>
    public class BankKomisyonUpdateTransaction : BaseBusinessTransaction
    {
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
            // This runs outside the try, so a null or mistyped request throws to the caller rather
            // than giving a failed response.
            ralsarel_tbl_cari_banka_komisyon NewItem = request.UpdateItem as ralsarel_tbl_cari_banka_komisyon;
            var mExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);
            try
            {
                // Parameters come from every property of the commission type through reflection.
                ParameterBag parameters = RALSAREL.Common.Helpers.ParameterHelper.UpdateParametersBuilder.Build<ralsarel_tbl_cari_banka_komisyon>(NewItem);
                mExecuter.ExecuteSpReader("fun_cari_banka_komisyon_update", parameters);
                // Both assignments follow the call, so a throw from the builder or the executer
                // skips them and leaves UpdatedItem unset.
                response.IsTransactionSuccess = true;
                response.UpdatedItem = NewItem;
            }
            catch (Exception)
            {
                response.IsTransactionSuccess = false;
            }

            return response;
        }
    }
}
