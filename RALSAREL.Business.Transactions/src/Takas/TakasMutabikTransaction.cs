/*
 * Records a takas mutabakat and returns its new id. ExecuteTransaction builds the command text
 * with CommandBuilderHelper.GenerateTakasMutabakatCommand, runs it and parses the first cell of
 * the result as the id. GenerateLogObjectForTakas separately builds a user-log entry from the
 * takas log view row chosen by the TargetId field.
 */
using RALSAREL.Business.Transactions.Logs;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.BusinessMessages.Ticari.Takas;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Helpers.CodeBuilders;
using RALSAREL.Common.Objects;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DependencyController;
using System;
using System.Collections.Generic;

namespace RALSAREL.Business.Transactions.Takas
{
    public class TakasMutabikTransaction : BaseBusinessTransaction
    {

        public override AuthenticationFunctionType FunctionType { get { return AuthenticationFunctionType.TakasMutabakat; } }
        public override AuthenticationOperationType OperationType { get { return AuthenticationOperationType.KayitInsert; } }

        /// <summary>
        /// Selects the log view row in GenerateLogObjectForTakas and becomes that entry's
        /// target_id.
        /// </summary>
        private int TargetId = 0;
        ralsarel_view_takas_log LogItem;
        public override RALSAREL.Common.BusinessMessages.BaseBusinessResponse ExecuteTransaction(RALSAREL.Common.BusinessMessages.BaseBusinessRequest RequestMessage = null)
        {
            var request = RequestMessage as TakasMutabikRequest;
            var response = new TakasMutabikResponse();
            var commandExecuter = Build.GetCommandExecuter(true);

            var returnItems = new List<int>();
            try
            {
                var commandString = CommandBuilderHelper.GenerateTakasMutabakatCommand(request);
                var rb = commandExecuter.ExecuteReaderCommand(commandString, false);
                // Success is set only on this path; with no rows the flag keeps whatever value the
                // response was constructed with.
                if (rb.HasValue)
                {
                    int insertedMutabakatId = 0;
                    // A non-integer first cell leaves MutabakatId at 0 while success is still set
                    // to true.
                    int.TryParse(rb.FirstTable.Rows[0][0].ToString(), out insertedMutabakatId);
                    response.MutabakatId = insertedMutabakatId;
                    response.IsTransactionSuccess = true;
                }
            }
            catch (Exception)
            {
                response.IsTransactionSuccess = false;
            }
            return response;
        }


        /// <summary>
        /// Unlike the insert log, this entry stores karekodbilgi in other and its description has
        /// no type prefix.
        /// </summary>
        protected void GenerateLogObjectForTakas()
        {
            var logBune = new UserLogTakasSelectByIdTransaction();

            var rq = new ObjectSelectByIdRequest();
            rq.id = TargetId;

            var resp = logBune.ExecuteTransaction(rq) as ObjectSelectByIdResponse;

            if (resp.IsTransactionSuccess == true)
            {
                LogItem = resp.SelectedByIdItem as ralsarel_view_takas_log;

                var ralsarel_tbl_user_log = new ralsarel_tbl_user_log();
                ralsarel_tbl_user_log.other = LogItem.karekodbilgi;
                // A carikisaadi of "ABC" and a takas_aciklama of "note" give "ABC - note".
                ralsarel_tbl_user_log.aciklama = string.Format("{0} - {1}", LogItem.carikisaadi, LogItem.takas_aciklama);
                ralsarel_tbl_user_log.log_date = DateTime.Now;
                ralsarel_tbl_user_log.log_time = DateTime.Now;
                ralsarel_tbl_user_log.operation_type = (int)RALSAREL.Common.Constants.Enums.ProjectEnums.LogIslemTipleri.TakasMutabikOlma;
                // A null carikisaadi is stored as an empty obj_name.
                ralsarel_tbl_user_log.obj_name = LogItem.carikisaadi != null ? LogItem.carikisaadi : "";
                ralsarel_tbl_user_log.target_id = TargetId;
                ralsarel_tbl_user_log.transaction_name = "TakasMutabikTransaction";
                // Adds to the inherited TransactionLogs without creating it, so the list must
                // already exist or this throws.
                TransactionLogs.Add(ralsarel_tbl_user_log);
            }
        }
    }
}
