/*
 * Calls fun_rpt_kasa_select for the date range of a KasaRequest and returns the rows through
 * ObjectSelectAllResponse, turning any exception into IsTransactionSuccess = false. Each date
 * passes through ConvertHelper.DateMinDateFixer before it is bound under the same _start_date and
 * _end_date names that the general report uses.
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
    /// Runs the cash report for a date range and maps rows to ralsarel_tmp_kasa.
    /// </summary>
    public class KasaRaporSelectTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            // A request of another type makes this cast null; the StartDate read inside the try
            // then throws, and the catch reports failure.
            KasaRequest requestMessage = RequestMessage as KasaRequest;
            ObjectSelectAllResponse response = new ObjectSelectAllResponse();
            var ex = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();

            try
            {
                var parameters = new RALSAREL.Data.DBExecuter.DBHelpers.ParameterBag();
                parameters.AddNewParameter("_start_date", ConvertHelper.DateMinDateFixer(requestMessage.StartDate));
                parameters.AddNewParameter("_end_date", ConvertHelper.DateMinDateFixer(requestMessage.EndDate));
                var dataSet = ex.ExecuteSpReader("fun_rpt_kasa_select", parameters);

                if (dataSet.HasValue)
                {
                    response.SelectedAllItem = MappingHelper.MapMultipleObjectToArray<ralsarel_tmp_kasa>(dataSet.FirstTable);
                }
                // An empty result still counts as success, so callers can detect "no rows" only by
                // inspecting SelectedAllItem.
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
