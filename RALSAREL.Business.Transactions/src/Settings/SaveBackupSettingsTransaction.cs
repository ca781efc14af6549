/*
 * Saves the backup schedule, both backup paths with their network flags, and the warning and
 * computer-name options. It passes them as named parameters to fun_sys_backup_settings_update.
 * Errors are written through SystemHelpers.SaveExceptionLog and reported only as a false success
 * flag.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Settings;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.StaticData;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using System;

namespace RALSAREL.Business.Transactions.Settings
{
    public class SaveBackupSettingsTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            // A request of another type makes requestMessage null. The first property read inside
            // the try then throws and is logged.
            SaveBackupSettingsRequest requestMessage = RequestMessage as SaveBackupSettingsRequest;
            SaveBackupSettingsResponse response = new SaveBackupSettingsResponse();
            // Failure is the starting state, so only a call that completes turns the flag true.
            response.IsTransactionSuccess = false;
            var commandExecuter = Data.DependencyController.Build.GetCommandExecuter();
            
            try
            {
                ParameterBag parameterBag = new ParameterBag();
                // Parameter names must match the function's argument names. Values pass through
                // exactly as the request holds them, with no checks here on period, start or
                // paths.
                parameterBag.AddNewParameter("_backup_period", requestMessage.BackupPeriod);
                parameterBag.AddNewParameter("_backup_start", requestMessage.BackupStart);
                parameterBag.AddNewParameter("_backup_path_1", requestMessage.BackupPath1);
                parameterBag.AddNewParameter("_backup_path_2", requestMessage.BackupPath2);
                parameterBag.AddNewParameter("_yedekleme_1_ag_uzeri", requestMessage.BackupPath1OnLan);
                parameterBag.AddNewParameter("_yedekleme_2_ag_uzeri", requestMessage.BackupPath2OnLan);
                parameterBag.AddNewParameter("_otomatik_yedekle_kullaniciyi_uyar", requestMessage.BackupKullaniciyiUyar);
                parameterBag.AddNewParameter("_otomatik_yedekle_bilgisayar_isimler", requestMessage.BackupBilgisayarIsimleri);
                // Any rows returned are ignored. Only the absence of an exception counts as
                // success.
                commandExecuter.ExecuteSpReader("fun_sys_backup_settings_update", parameterBag);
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
