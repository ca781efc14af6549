/*
 * Inserts an authorization-function record by sending its fields to the database insert function,
 * and returns the item as it was sent. It reports FunctionType KULLANICI_YETKILENDIRME and
 * OperationType INSERT. Any exception inside the try yields a failed response and is not logged.
 */
using RALSAREL.Business.Transactions;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;

namespace RALSAREL.Business.Transactions.Authentication
{
    public class YetkilendirmeFonksiyonInsertTransaction : BaseBusinessTransaction
    {

        #region Properties

        public override AuthenticationFunctionType FunctionType
        {
            get { return AuthenticationFunctionType.KULLANICI_YETKILENDIRME; }
        }

        public override AuthenticationOperationType OperationType
        {
            get { return AuthenticationOperationType.INSERT; }
        }

        #endregion

        #region Methods

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ObjectInsertRequest CurrentRequest = RequestMessage as ObjectInsertRequest;
            ObjectInsertResponse businessResponse = new ObjectInsertResponse();
            // The cast is outside the try, so a null or mismatched request throws to the caller. A
            // mismatched InsertItem only makes CurrentItem null.
            ralsarel_tbl_yetkilendirme_fonksiyon CurrentItem = CurrentRequest.InsertItem as ralsarel_tbl_yetkilendirme_fonksiyon;
            var executer = Data.DependencyController.Build.GetCommandExecuter();

            try
            {
                // Parameters come from the update builder, although the function called is an
                // insert.
                var parameterBag = ParameterHelper.UpdateParametersBuilder.Build(CurrentItem);

                // The reader result is ignored; reaching the next line is the only test of
                // success.
                executer.ExecuteSpReader("fun_yetkilendirme_fonksiyon_insert", parameterBag);

                // No id is read back, so InsertedItem keeps whatever id the request item already
                // held.
                businessResponse.IsTransactionSuccess = true;
                businessResponse.InsertedItem = CurrentItem;

            }
            catch 
            {
                // The exception is dropped, so callers get no message text and no log entry is
                // written.
                businessResponse.IsTransactionSuccess = false;
            }

            return businessResponse;
        }

        #endregion
    }
}
