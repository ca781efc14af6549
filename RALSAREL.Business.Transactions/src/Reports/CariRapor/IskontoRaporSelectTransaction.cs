/*
 * Reads the rows of rpt_fun_iskonto_rapor_select_filtered for one user, an optional date range and
 * an iskonto type, and maps the first table to ralsarel_view_iskonto_dokum in SelectedAllItem.
 * Unlike the other reports here, it sends dates as formatted strings rather than passing them
 * through ConvertHelper.
 */
using System;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.BusinessMessages.Raporlar;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data.DBExecuter.Interfaces;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DependencyController;

namespace RALSAREL.Business.Transactions.Reports.CariRapor
{
    public class IskontoRaporSelectTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var currentRequest = RequestMessage as IskontoRaporSelectRequest;
            var response = new ObjectSelectAllResponse();
            var build = Build.GetCommandExecuter();

            try
            {
                var paramBag = new ParameterBag();
                paramBag.AddNewParameter("_user_id", currentRequest.UserId);

                // A set date is sent as a yyyy-MM-dd string, so its time part never reaches the
                // function: a value of 14:30 on some day is sent as that day alone. An unset date
                // is sent as null rather than left out, so the function receives all four
                // parameters on every path.
                if (currentRequest.StartDate.HasValue)
                {
                    paramBag.AddNewParameter("_start_date", currentRequest.StartDate.Value.ToString("yyyy-MM-dd"));
                }
                else
                {
                    paramBag.AddNewParameter("_start_date", null);
                }
                
                if (currentRequest.EndDate.HasValue)
                {
                    paramBag.AddNewParameter("_end_date", currentRequest.EndDate.Value.ToString("yyyy-MM-dd"));
                }
                else
                {
                    paramBag.AddNewParameter("_end_date", null);
                }

                // IskontoTipi is passed as received, with no check of its value here.
                paramBag.AddNewParameter("_iskonto_tipi", currentRequest.IskontoTipi);

                var executeResult = build.ExecuteSpReader("rpt_fun_iskonto_rapor_select_filtered", paramBag);
                if (executeResult.HasValue)
                    response.SelectedAllItem =
                        MappingHelper.MapMultipleObjectToArray<ralsarel_view_iskonto_dokum>(executeResult.FirstTable);
                // The flag is set even when no rows come back, which leaves SelectedAllItem
                // unassigned.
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
