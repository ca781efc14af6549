/*
 * Fetches the rows of fun_rpt_faturali_satislar for one cari id and a date range, and maps the
 * first result table to an array of ralsarel_view_rpt_faturali_satislar in SelectedAllItem.
 */
using System;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.BusinessMessages.Raporlar;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DependencyController;

namespace RALSAREL.Business.Transactions.Reports.CariRapor
{
    public class FaturaliRaporSelectTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var currentRequest = RequestMessage as VeresiyeRequest;
            var response = new ObjectSelectAllResponse();
            var build = Build.GetCommandExecuter();

            try
            {
                var paramBag = new ParameterBag();
                // Both ends of the range go through DateMinDateFixer. VeresiyeSelectTransaction
                // uses DateMaxDateFixer for its end dates instead.
                paramBag.AddNewParameter("_baslangic", ConvertHelper.DateMinDateFixer(currentRequest.StartDate));
                paramBag.AddNewParameter("_bitis", ConvertHelper.DateMinDateFixer(currentRequest.EndDate));
                paramBag.AddNewParameter("_cari_id", currentRequest.CariId);

                var executeResult = build.ExecuteSpReader("fun_rpt_faturali_satislar", paramBag);
                if (executeResult.HasValue)
                    response.SelectedAllItem =
                        MappingHelper.MapMultipleObjectToArray<ralsarel_view_rpt_faturali_satislar>(
                            executeResult.FirstTable);
                
                // Success is reported even when no value came back, and the caller then finds
                // SelectedAllItem unassigned rather than an empty array.
                response.IsTransactionSuccess = true;
            }
            catch (Exception)
            {
                // The exception is dropped without logging, so only the flag tells the caller that
                // the read failed.
                response.IsTransactionSuccess = false;
            }

            return response;
        }
    }
}
