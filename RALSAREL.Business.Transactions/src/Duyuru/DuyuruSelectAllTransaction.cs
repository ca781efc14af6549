/*
 * Runs the fun_duyuru_selectall stored procedure without parameters and maps its first result
 * table into an array of announcement rows on the response. Any exception from the executer call
 * or the mapping is caught and reported as a failed response rather than thrown.
 */
#region [Using library...]
using RALSAREL.Common.Helpers;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.Interfaces;
#endregion

namespace RALSAREL.Business.Transactions.Duyuru
{
    /// <summary>
    /// Returns all announcements and ignores the request.
    /// </summary>
    public class DuyuruSelectAllTransaction : RALSAREL.Business.Transactions.BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ObjectSelectAllResponse response = new ObjectSelectAllResponse();

            // The executer is fetched outside the try, so a failure here reaches the caller as an
            // exception instead of a failed response.
            ICommandExecuter executer = Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                Data.DBExecuter.DBBases.ResultBag result = executer.ExecuteSpReader("fun_duyuru_selectall");
                if (result.HasValue == true)
                {
                    // With no rows, SelectedAllItem keeps its default while success is still
                    // reported.
                    response.SelectedAllItem = result.FirstTable.MapMultipleObjectToArray<ralsarel_tbl_duyuru>();
                }
                response.IsTransactionSuccess = true;
            }
            catch
            {
                // SelectedAllItem is never assigned on this path, so callers must check
                // IsTransactionSuccess before reading it.
                response.IsTransactionSuccess = false;
            }

            return response;
        }
    }
}
