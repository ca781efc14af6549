/*
 * Reads the system backup settings from fun_sys_backup_settings_select and maps the first returned
 * row to ralsarel_sys_backup_settings in a GetBackupSettingsResponse; the request argument is
 * never read.
 */
using System;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Settings;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;

namespace RALSAREL.Business.Transactions.Settings
{
    public class GetBackupSettingsTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// Gets requested backup settings
        /// </summary>
        /// <param name="RequestMessage">GetBackupSettingsRequest</param>
        /// <returns>GetBackupSettingsResponse</returns>
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            GetBackupSettingsResponse Response = new GetBackupSettingsResponse();
            // Starts false so that both a missing row and an exception end as failure.
            Response.IsTransactionSuccess = false;

            ICommandExecuter ThisExecuter = Data.DependencyController.Build.GetCommandExecuter();

            try
            {
                ResultBag ResultBagOfBackupSettings = ThisExecuter.ExecuteSpReader("fun_sys_backup_settings_select");

                if (ResultBagOfBackupSettings.HasValue)
                {
                    Response.BackupSettings =
                        MappingHelper.MapSingleObject<ralsarel_sys_backup_settings>(ResultBagOfBackupSettings.FirstTable.Rows[0]);

                    // Success only when a row came back; any further rows are ignored.
                    Response.IsTransactionSuccess = true;
                }
            }
            catch (Exception SomethingWentWrong)
            {
                Response.IsTransactionSuccess = false;
                // Errors go to SystemHelpers.SaveExceptionLog; the response carries no error text,
                // only the false flag, so callers cannot tell an empty result from an exception.
                SystemHelpers.SaveExceptionLog(SomethingWentWrong);
            }

            return Response;
        }
    }
}
