/*
 * Runs the unfiltered QR select function with an empty parameter bag on a new command executer,
 * then maps the first result table into an array of QR rows for the response. Any exception from
 * the executer or the mapping is caught and returned as a failed response.
 */
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data.DependencyController;
using System.Linq;

namespace RALSAREL.Business.Transactions.Medula
{
    /// <summary>
    /// Returns every stored QR record without any filter.
    /// </summary>
    public class MedulaQrSelectAllTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// RequestMessage is never read, so callers may pass null or any request type.
        /// </summary>
        public override RALSAREL.Common.BusinessMessages.BaseBusinessResponse ExecuteTransaction(RALSAREL.Common.BusinessMessages.BaseBusinessRequest RequestMessage = null)
        {
            ObjectSelectAllResponse response = new ObjectSelectAllResponse();

            try
            {
                var db = Data.DependencyController.Build.GetCommandExecuter(true);
                // The function takes no arguments, so the parameter bag stays empty.
                var result = db.ExecuteSpReader("fun_medula_qr_select_all", new Data.DBExecuter.DBHelpers.ParameterBag());
                // With no result set SelectedAllItem stays at its default and success is still
                // reported.
                if (result.HasValue)
                {
                    response.SelectedAllItem = result.FirstTable.MapMultipleObjectToArray<ralsarel_tbl_medula_qr>().ToArray();
                }

                response.IsTransactionSuccess = true;
            }
            catch
            {
                response.IsTransactionSuccess = false;
            }

            return response;
        }
    }
}
