/*
 * Saves the server system info object by stamping last_update_date with the current local time and
 * passing its fields to fun_server_system_info_insert_or_update. Errors are logged and returned
 * both as a false flag and as the exception text in ErrorMessageText.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Helpers.ParameterHelper;
using RALSAREL.Common.Objects;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Logs;
using RALSAREL.Common.StaticData;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using System;
using System.Reflection;

namespace RALSAREL.Business.Transactions.Settings
{
    public class ServerSystemSaveOrUpdateTransactions : BaseBusinessTransaction
    {
        private static readonly RalsarelLogger log = RalsarelLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ObjectInsertRequest requestMessage = RequestMessage as ObjectInsertRequest;
            ObjectInsertResponse response = new ObjectInsertResponse();
            // These casts run before the try, so a request of another type throws out of the
            // method. A wrong InsertItem type instead gives null, and setting the date then throws
            // inside the try.
            ralsarel_sys_server_system_info newSystemInfo = requestMessage.InsertItem as ralsarel_sys_server_system_info;
            var cmdExecuter = Data.DependencyController.Build.GetCommandExecuter();
            try
            {
               
                // Overwrites any date from the caller with the time of this call.
                // ServerSystemGetTransactions filters on this same column.
                newSystemInfo.last_update_date = DateTime.Now;
                var parameterBag = UpdateParametersBuilder.Build(newSystemInfo);
                // The rows returned are not read. Success means only that no exception was raised.
                cmdExecuter.ExecuteSpReader("fun_server_system_info_insert_or_update", parameterBag);
                response.IsTransactionSuccess = true;


            }
            catch (Exception exc)
            {
                response.HasErrorMessage = true;
                response.IsTransactionSuccess = false;
                response.ErrorMessageText = exc.Message;
                log.Error("[ServerSystemSaveOrUpdateTransactions] bir hata oluştu.", exc);
            }
            return response;


           
        }
    }
}
