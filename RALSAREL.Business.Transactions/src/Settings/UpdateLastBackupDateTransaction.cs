/*
 * Calls fun_sys_backup_auto_completed without parameters and ignores the request. The response
 * carries only a success flag, which starts false.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Settings;
using RALSAREL.Common.Helpers;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using System;

namespace RALSAREL.Business.Transactions.Settings
{
    public class UpdateLastBackupDateTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            UpdateLastBackupDateResponse response = new UpdateLastBackupDateResponse();
            response.IsTransactionSuccess = false;
            var commandExecuter = Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                // Returned rows are ignored. Success means only that no exception was raised, and
                // an exception is logged through SystemHelpers.SaveExceptionLog.
                commandExecuter.ExecuteSpReader("fun_sys_backup_auto_completed");
                response.IsTransactionSuccess = true;
            }
            catch (Exception e)
            {
                response.IsTransactionSuccess = false;
                SystemHelpers.SaveExceptionLog(e);
            }
            return response;
           
        }
    }
}
