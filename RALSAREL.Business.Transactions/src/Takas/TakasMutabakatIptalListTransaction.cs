/*
 * Writes one user-log entry for cancelling a takas mutabakat and returns an empty
 * TakasSelectByFilterResponse. ExecuteTransaction runs no database command; it only calls
 * GenerateLogObjectForTakasIptal, which adds the entry to the inherited TransactionLogs list.
 */
using RALSAREL.Business.Transactions.Logs;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.BusinessMessages.Ticari.Takas;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Enums;
using System;

namespace RALSAREL.Business.Transactions.Takas
{
   public class TakasMutabakatIptalListTransaction: BaseBusinessTransaction
    {
        /// <summary>
        /// Goes into both the log description and target_id of the entry.
        /// </summary>
        int takasMutabakatId = 0;
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var response = new TakasSelectByFilterResponse();
            var commandExecuter = Data.DependencyController.Build.GetCommandExecuter(true);

            //LOGLAMA
            GenerateLogObjectForTakasIptal();

            return response;

        }

        protected void GenerateLogObjectForTakasIptal()
        {
            ralsarel_tbl_user_log ulog = new ralsarel_tbl_user_log();

            // An id of 12 would give "Takas Mutabakat Iptal Id: 12".
            ulog.aciklama = string.Format("Takas Mutabakat Iptal Id: {0}", takasMutabakatId);
            ulog.log_date = DateTime.Now;
            ulog.log_time = DateTime.Now;
            ulog.operation_type = (int)RALSAREL.Common.Constants.Enums.ProjectEnums.LogIslemTipleri.TakasMutabakatIptal;
            ulog.target_id = takasMutabakatId;
            ulog.transaction_name = "TakasInsertTransaction";
            // Adds to TransactionLogs as the base class provides it; this class does not create
            // the list.
            TransactionLogs.Add(ulog);
        }
    }
}
