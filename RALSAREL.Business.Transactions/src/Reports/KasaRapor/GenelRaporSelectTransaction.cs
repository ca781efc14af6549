/*
 * Calls fun_rpt_genel_select with the start and end dates of a KasaRequest, each passed through
 * ConvertHelper.DateMinDateFixer, and returns the first result table as an array in
 * ObjectSelectAllResponse.SelectedAllItem. Its steps match the cash report transaction; only the
 * database function called differs.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.BusinessMessages.Raporlar;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using System;

namespace RALSAREL.Business.Transactions.Reports.KasaRapor
{
    /// <summary>
    /// Runs the general report for a date range, mapping rows to the same ralsarel_tmp_kasa type the
    /// cash report uses.
    /// </summary>
    public class GenelRaporSelectTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            // A null or non-KasaRequest request leaves requestMessage null, so reading StartDate
            // throws inside the try and the method reports failure instead of throwing.
            KasaRequest requestMessage = RequestMessage as KasaRequest;
            ObjectSelectAllResponse response = new ObjectSelectAllResponse();
            var ex = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();

            try
            {
                var parameters = new RALSAREL.Data.DBExecuter.DBHelpers.ParameterBag();
                parameters.AddNewParameter("_start_date", ConvertHelper.DateMinDateFixer(requestMessage.StartDate));
                parameters.AddNewParameter("_end_date", ConvertHelper.DateMinDateFixer(requestMessage.EndDate));
                var dataSet = ex.ExecuteSpReader("fun_rpt_genel_select", parameters);

                if (dataSet.HasValue)
                {
                    response.SelectedAllItem = MappingHelper.MapMultipleObjectToArray<ralsarel_tmp_kasa>(dataSet.FirstTable);
                }
                // Success is set whether or not rows came back. With no data, SelectedAllItem
                // keeps its constructed value, so an empty report can be told apart from a failure
                // only through SelectedAllItem.
                response.IsTransactionSuccess = true;
            }
            catch (Exception)
            {
                response.IsTransactionSuccess = false;
            }

            return response;
        }

    }
}
