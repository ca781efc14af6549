/*
 * Inserts a new bank account record through fun_cari_banka_insert, with parameters built from the
 * object by InsertParametersBuilder. The same object comes back as InsertedItem, and when the
 * function returns rows its id is set from the first column of the first row. Any exception inside
 * the try gives IsTransactionSuccess false.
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
    public class BankCurrentInsertTransaction : BaseBusinessTransaction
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
                return AuthenticationOperationType.Insert;
            }
        }

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ObjectInsertRequest request = RequestMessage as ObjectInsertRequest;
            ObjectInsertResponse response = new ObjectInsertResponse();
            ralsarel_tbl_cari_banka NewItem = request.InsertItem as ralsarel_tbl_cari_banka;
            var mExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);
            try
            {
                ParameterBag parameters = RALSAREL.Common.Helpers.ParameterHelper.InsertParametersBuilder.Build<ralsarel_tbl_cari_banka>(NewItem);
                var mResult = mExecuter.ExecuteSpReader("fun_cari_banka_insert", parameters);
                // The flag is set true before the returned id is read; if the conversion below
                // throws, the catch turns it back to false.
                response.IsTransactionSuccess = true;
                response.InsertedItem = NewItem;

                // The new key is converted from cell [0][0] with Convert.ToInt32, so a returned 17
                // sets id to 17 on the caller's own object, because InsertedItem and NewItem are
                // the same reference.
                if (mResult.HasValue)
                {
                    (response.InsertedItem as ralsarel_tbl_cari_banka).id = Convert.ToInt32(mResult.FirstTable.Rows[0][0]);
                }
            }
            catch (Exception)
            {
                response.IsTransactionSuccess = false;
            }

            return response;
        }
    }
}
