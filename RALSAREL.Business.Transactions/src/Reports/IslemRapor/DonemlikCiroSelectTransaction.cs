/*
 * Fetches period turnover and count figures by calling rpt_fun_donemlik_ciro_adet with no
 * parameters, and maps the first row to a single rpr_donemlik_ciro_adet; the incoming request is
 * not read.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.CommonObjects.Report;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data.DependencyController;

namespace RALSAREL.Business.Transactions.Reports.IslemRapor
{
    public class DonemlikCiroSelectTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            DonemlikCiroDokumReportResponse ResponseMsg = new DonemlikCiroDokumReportResponse();
            var DbExecuter = Build.GetCommandExecuter(true);
            try
            {
                var RBag = DbExecuter.ExecuteSpReader("rpt_fun_donemlik_ciro_adet");
                // IsTransactionSuccess is set to true only here, so an empty result leaves it at
                // the response's initial value. If the table has no rows, Rows[0] throws and the
                // catch reports failure.
                if (RBag.HasValue)
                {
                    ResponseMsg.Result = MappingHelper.MapSingleObject<rpr_donemlik_ciro_adet>(RBag.FirstTable.Rows[0]);
                    ResponseMsg.IsTransactionSuccess = true;
                }
            }
            catch
            {
                ResponseMsg.IsTransactionSuccess = false;
            }
            return ResponseMsg;
        }
    }
}
