/*
 * Sends one cheque or promissory-note collection status record to
 * fun_cek_senet_durum_insert_update. Insert parameters are built from the request's InsertItem,
 * and success means only that the call returned without an exception.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;

namespace RALSAREL.Business.Transactions.Commercial.Current
{
    public class CekSenetTahsilatDurumInsertUpdateTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var requestMessage = RequestMessage as ObjectInsertRequest;
            var responseMessage = new ObjectInsertResponse();
            var commandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();

            try
            {
                // The insert item must be a ralsarel_tbl_cek_senet_durum. Any other type reaches
                // the builder as null.
                var parameter = RALSAREL.Common.Helpers.ParameterHelper.InsertParametersBuilder.Build<ralsarel_tbl_cek_senet_durum>(requestMessage.InsertItem as ralsarel_tbl_cek_senet_durum);

                // The procedure's result is not read, so this transaction does not tell an insert
                // from an update.
                commandExecuter.ExecuteSpReader("fun_cek_senet_durum_insert_update", parameter);

                // Any exception from building the parameters or running the procedure is swallowed
                // and reported as false, without a log entry.
                responseMessage.IsTransactionSuccess = true;
            }
            catch
            {
                responseMessage.IsTransactionSuccess = false;
            }

            return responseMessage;
        }
    }
}
