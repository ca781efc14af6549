/*
 * Returns the ids of sales in a date range, filtered by the Receteli flag, by calling a database
 * function. The first column of each returned row is read as an integer.
 */
using System.Collections.Generic;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Ticari.Satis;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;

namespace RALSAREL.Business.Transactions.Ticari.Satis
{
    public class SatisIdSelectByTipAndDateTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var request = RequestMessage as SatisIdSelectByTipAndDateRequest;
            var response = new SatisIdSelectByTipAndDateResponse();
            var _iExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);

            try
            {
                var paramBag = new ParameterBag();
                paramBag.AddNewParameter("_start_date", request.StartDate);
                paramBag.AddNewParameter("_end_date", request.EndDate);
                paramBag.AddNewParameter("_receteli", request.Receteli);
                var result = _iExecuter.ExecuteSpReader("fun_satis_id_list_by_tip_and_date", paramBag);
                if (result.HasValue)
                {
                    // The list is created only when the function returned a result. Otherwise
                    // SatisIdList keeps the response's initial value while success is still
                    // reported.
                    response.SatisIdList = new List<int>();
                    foreach (var row in result.FirstTable.Rows)
                    {
                        // A cell that does not parse as an int, such as a null, is added as 0
                        // rather than skipped. A row holding 17 adds 17.
                        int.TryParse(((System.Data.DataRow)row)[0].ToString(), out var id);
                        response.SatisIdList.Add(id);
                    }
                }
                response.IsTransactionSuccess = true;
            }
            catch
            {
                // Any exception is swallowed without logging. The only sign of failure is
                // IsTransactionSuccess set to false.
                response.IsTransactionSuccess = false;
            }

            return response;
        }
    }
}
