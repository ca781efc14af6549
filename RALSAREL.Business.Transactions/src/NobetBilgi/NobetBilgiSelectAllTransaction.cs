/*
 * Reads the rows returned by fun_nobet_bilgi_selectall and maps the first result table into an
 * array of ralsarel_tbl_nobet_bilgi objects. Needs no request data. Success is set only when the
 * result has a value. An exception also produces a failed response.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.Interfaces;

namespace RALSAREL.Business.Transactions.NobetBilgi
{
    public class NobetBilgiSelectAllTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest requestMessage = null)
        {
            ObjectSelectAllResponse response = new ObjectSelectAllResponse();

            ICommandExecuter command = Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                ResultBag result = command.ExecuteSpReader("fun_nobet_bilgi_selectall");
                // Cleared first, so a result without a value leaves SelectedAllItem null rather
                // than an empty array. Callers must check for null.
                response.SelectedAllItem = null;
                if (result.HasValue)
                {
                    response.SelectedAllItem = result.FirstTable.MapMultipleObjectToArray<ralsarel_tbl_nobet_bilgi>();
                    // Without a value this line is skipped, and the success flag stays as
                    // constructed.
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
