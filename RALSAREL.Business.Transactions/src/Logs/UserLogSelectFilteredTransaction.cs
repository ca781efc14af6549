/*
 * Searches user log entries by user, target, operation type and a date range. The first returned
 * table is mapped to ralsarel_view_user_log objects. Before the call, the extreme DateTime values
 * at either end of the range are replaced with fixed dates.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Logs;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Helpers;
using System;

using System.Linq;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DependencyController;

namespace RALSAREL.Business.Transactions.Logs
{
    public class UserLogSelectFilteredTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            UserLogSelectFilteredRequest request = RequestMessage as UserLogSelectFilteredRequest;
            UserLogSelectFilteredResponse response = new UserLogSelectFilteredResponse();

            var commandExecuter = Build.GetCommandExecuter(true);

            try
            {
                var parameters = new ParameterBag();

                // A start of DateTime.MinValue becomes 1980-01-01, and an end of DateTime.MaxValue
                // becomes 2100-01-01; for example, a request with both ends unset searches from
                // 1980-01-01 to 2100-01-01. Any other value passes through unchanged. The dates
                // are written back into the request, so the caller sees the replaced values
                // afterwards. A null request fails here and is caught.
                request.start_date = (request.start_date == DateTime.MinValue) ? new DateTime(1980, 1, 1) : request.start_date;
                request.end_date = (request.end_date == DateTime.MaxValue) ? new DateTime(2100, 1, 1) : request.end_date;
                parameters.AddNewParameter("_user_id", request.user_id);
                parameters.AddNewParameter("_target_id", request.target_id);
                parameters.AddNewParameter("_operation_type", request.operation_type);
                parameters.AddNewParameter("_log_tarih_bas", request.start_date);
                parameters.AddNewParameter("_log_tarih_bitis", request.end_date);

                var resultBag = commandExecuter.ExecuteSpReader("fun_user_log_select_filtered", parameters);

                if (resultBag.HasValue)
                {
                    response.LogList =
                        MappingHelper.MapMultipleObjectToArray<ralsarel_view_user_log>(resultBag.FirstTable)
                            .ToList();
                    // This line is reached only when the result has a value; otherwise the flag
                    // and LogList stay as created.
                    response.IsTransactionSuccess = true;
                }
            }
            catch (Exception)
            {
                response.IsTransactionSuccess = false;
            }

            return response;
        }
    }
}
