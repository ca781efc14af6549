/*
 * Runs a report query over a date range taken from an EmanetRequest and returns the rows as an
 * array of ralsarel_view_rpt_emanet in an ObjectSelectAllResponse. Both dates pass through
 * ConvertHelper.DateMinDateFixer before binding. Success or failure is reported only through
 * IsTransactionSuccess; nothing is logged here.
 */
using RALSAREL.Business.Transactions;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.BusinessMessages.Raporlar;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DependencyController;
using System;

namespace RALSAREL.Business.Transactions.Reports.IslemRapor
{

    public class EmanetReportTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            // Null when the message is not an EmanetRequest; the date reads then throw inside the
            // try and end in a failed response.
            EmanetRequest request = RequestMessage as EmanetRequest;

            #region Define variables
            ObjectSelectAllResponse response = new ObjectSelectAllResponse();
                       
             #endregion

            #region DB
            // Obtained outside the try, so an exception while getting the executor reaches the
            // caller instead of becoming a failed response.
            var DBExecutor = Build.GetCommandExecuter();
            try
            {
                var paramBag = new ParameterBag();
                paramBag.AddNewParameter("_baslangic", ConvertHelper.DateMinDateFixer(request.StartDate), false);
                paramBag.AddNewParameter("_bitis", ConvertHelper.DateMinDateFixer(request.EndDate), false);
                var result = DBExecutor.ExecuteSpReader("fun_rpt_emanet_hasta", paramBag);

                // Without a result value SelectedAllItem keeps whatever the response constructor
                // gave it.
                if (result.HasValue)
                    response.SelectedAllItem = MappingHelper.MapMultipleObjectToArray<ralsarel_view_rpt_emanet>(result.FirstTable);

                // Set only after the call and mapping have completed, so any exception before this
                // point leaves it unset until the catch sets false.
                response.IsTransactionSuccess = true;
            }
            catch (Exception ex)
            {
                response.IsTransactionSuccess = false;
            }
            #endregion
            return response;
        }

    }
}
