/*
 * Writes a ralsarel_tbl_stok_affi_log record. It casts the request's InsertItem, builds parameters
 * with InsertParametersBuilder, and calls fun_stok_affi_log_insert. The sent object is always
 * echoed back as InsertedItem once the call returns. Success is set only when the reader returned
 * a value.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers.ParameterHelper;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;

namespace RALSAREL.Business.Transactions.ITS.ITSLog
{
    public class ITSStokAffiInsertTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ObjectInsertRequest myRequest = RequestMessage as ObjectInsertRequest;
            ObjectInsertResponse myResponse = new ObjectInsertResponse();
            var streamLog = myRequest.InsertItem as ralsarel_tbl_stok_affi_log;
            var executer = Data.DependencyController.Build.GetCommandExecuter();

            try
            {
                var myParameters = InsertParametersBuilder.Build(streamLog);
                var res = executer.ExecuteSpReader("fun_stok_affi_log_insert", myParameters);

                // InsertedItem is filled before the result is checked, so it is present even when
                // the call returned no value.
                myResponse.InsertedItem = streamLog;

                // An empty result leaves IsTransactionSuccess unset by this method rather than
                // explicitly false.
                if (res.HasValue)
                {
                    myResponse.IsTransactionSuccess = true;
                }
            }
            catch
            {
                myResponse.IsTransactionSuccess = false;
            }

            return myResponse;
        }
    }
}
