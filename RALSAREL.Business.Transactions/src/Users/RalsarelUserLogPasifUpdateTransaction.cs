/*
 * Sets the pasif flag on a list of user log entries in one call. pasif and logIdList from the
 * request go to fun_user_log_pasif_update, and any returned rows are ignored.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.UpdateLogs;
using System;
using RALSAREL.Data;

namespace RALSAREL.Business.Transactions.Users
{
    public class RalsarelUserLogPasifUpdateTransaction : BaseBusinessTransaction
    {
        public override RALSAREL.Common.BusinessMessages.BaseBusinessResponse ExecuteTransaction(RALSAREL.Common.BusinessMessages.BaseBusinessRequest RequestMessage = null)
        {
            var request = RequestMessage as RalsarelUserLogPasifUpdateRequest;
            var response = new RALSAREL.Common.BusinessMessages.UpdateLogs.RalsarelUserLogPasifUpdateResponse();
            var executer = Data.DependencyController.Build.GetCommandExecuter();

            try
            {
                RALSAREL.Data.DBExecuter.DBHelpers.ParameterBag paramBag = new RALSAREL.Data.DBExecuter.DBHelpers.ParameterBag();
                paramBag.AddNewParameter("_pasif", request.pasif);
                paramBag.AddNewParameter("_log_id_list", request.logIdList);

                var result = executer.ExecuteSpReader("fun_user_log_pasif_update", paramBag);

                // Success only means the call returned without an exception. A null request throws
                // inside the try and yields a failed response.
                response.IsTransactionSuccess = true;
            }
            catch (Exception ex)
            {
                response.IsTransactionSuccess = false;
            }

            return response;
        }
    }
}
