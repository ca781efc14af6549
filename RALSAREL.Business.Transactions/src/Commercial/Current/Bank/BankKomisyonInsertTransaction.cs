/*
 * Insert parameters are built from the commission object and sent to the insert function. The
 * first cell of the returned row becomes the object's id. IsTransactionSuccess becomes true only
 * on that path. An empty result leaves it as the response type starts it. A throw during the call
 * or the id read sets it false, though InsertedItem may already hold the sent object. Permission
 * is checked as CurrentBankTransaction with the Update operation, not Insert.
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
    /// Inserts a commission rate row and copies the new id back onto the returned object.
    /// </summary>
    public class BankKomisyonInsertTransaction : BaseBusinessTransaction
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
                // Inserting a commission row needs Update rights on bank records.
                return AuthenticationOperationType.Update;
            }
        }

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ObjectInsertRequest request = RequestMessage as ObjectInsertRequest;
            ObjectInsertResponse response = new ObjectInsertResponse();
            // This line runs before the try, so a null request or one of another type throws to
            // the caller instead of returning a failed response.
            ralsarel_tbl_cari_banka_komisyon NewItem = request.InsertItem as ralsarel_tbl_cari_banka_komisyon;
            var mExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);
            try
            {
                ParameterBag parameters = RALSAREL.Common.Helpers.ParameterHelper.InsertParametersBuilder.Build<ralsarel_tbl_cari_banka_komisyon>(NewItem);
                var mResult = mExecuter.ExecuteSpReader("fun_cari_banka_komisyon_insert", parameters);
                // The item is returned even on failure; success is set only once an id row has
                // come back.
                response.InsertedItem = NewItem;

                // The first returned cell is converted with Convert.ToInt32, so a returned 42 sets
                // id to 42. A value that cannot convert throws into the catch.
                if(mResult.HasValue)
                {
                    (response.InsertedItem as ralsarel_tbl_cari_banka_komisyon).id = Convert.ToInt32(mResult.FirstTable.Rows[0][0]);
                    response.IsTransactionSuccess = true;
                }
            }
            catch
            {
                response.IsTransactionSuccess = false;
            }

            return response;
        }
    }
}
