/*
 * Builds the general report for a date range. Both dates go through
 * ConvertHelper.DateMinDateFixer, fun_rpt_genel_rapor_select is read, and the first row of its
 * first table becomes a single ralsarel_tmp_genel_rapor in SelectedByIdItem.
 */
using System;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.BusinessMessages.Raporlar;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DependencyController;
using RALSAREL.Data.DBExecuter.Interfaces;

namespace RALSAREL.Business.Transactions.Reports.CariRapor
{
    public class GenelRaporSelectTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var currentRequest = RequestMessage as VeresiyeRequest;
            var response = new ObjectSelectByIdResponse();
            var build = Build.GetCommandExecuter();

            try
            {
                var paramBag = new ParameterBag();
                paramBag.AddNewParameter("_start_date", ConvertHelper.DateMinDateFixer(currentRequest.StartDate));
                paramBag.AddNewParameter("_end_date", ConvertHelper.DateMinDateFixer(currentRequest.EndDate));

                var executeResult = build.ExecuteSpReader("fun_rpt_genel_rapor_select", paramBag);
                // Only row 0 is mapped and any further rows are ignored. When no value comes back,
                // SelectedByIdItem stays unset but success is still set to true.
                if (executeResult.HasValue)
                    response.SelectedByIdItem =
                        MappingHelper.MapSingleObject<ralsarel_tmp_genel_rapor>(executeResult.FirstTable.Rows[0]);
                response.IsTransactionSuccess = true;
            }
            catch (Exception)
            {
                // Any exception, including one raised while reading row 0, ends here without being
                // logged.
                response.IsTransactionSuccess = false;
            }

            return response;
        }
    }
}
