/*
 * Deletes one exchange through a stored function after first reading that exchange's log view row,
 * then builds a user-log entry from that snapshot. ExecuteTransaction stores the id and the
 * snapshot in fields, and GenerateLogObject reads them later, so it depends on ExecuteTransaction
 * having run first on the same instance. Failures are reported only through the success flag on
 * the response.
 */
using RALSAREL.Business.Transactions.Logs;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DependencyController;
using System;

namespace RALSAREL.Business.Transactions.Takas
{
    /// <summary>
    /// Deletes one exchange by id and logs what was deleted using a snapshot read before the
    /// delete.
    /// </summary>
    public class TakasDeleteTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// Name of the id parameter passed to the delete function.
        /// </summary>
        const string IdentifyColumnField = "_id";

        public override AuthenticationFunctionType FunctionType { get { return AuthenticationFunctionType.Takas; } }
        public override AuthenticationOperationType OperationType { get { return AuthenticationOperationType.KayitDelete; } }

        /// <summary>
        /// Shared between ExecuteTransaction and GenerateLogObject, so the log entry targets the id
        /// that was requested for deletion.
        /// </summary>
        private int TargetId = 0;
        ralsarel_view_takas_log LogItem;
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var request = RequestMessage as ObjectDeleteRequest;
            var response = new ObjectDeleteResponse();
            var commandExecuter = Build.GetCommandExecuter(true);
            TargetId = request.id;
            try
            {
                //LOGLAMA
                #region Logs

                var logBune = new UserLogTakasSelectByIdTransaction();

                var rq = new ObjectSelectByIdRequest();
                rq.id = TargetId;

                // The snapshot is read before the delete, while the row still exists to be
                // selected.
                var resp = logBune.ExecuteTransaction(rq) as ObjectSelectByIdResponse;

                if (resp.IsTransactionSuccess == true)
                {
                    // If the read fails LogItem stays null and no log entry is written for this
                    // delete.
                    LogItem = resp.SelectedByIdItem as ralsarel_view_takas_log;
                }
                #endregion

                var pBag = new ParameterBag();
                pBag.AddNewParameter(IdentifyColumnField, request.id);
                // If this call throws, LogItem may already be set from the snapshot, so a log
                // entry can still be built even though the response reports failure.
                commandExecuter.ExecuteSpNonReader("fun_takas_delete", pBag);
                
                response.IsTransactionSuccess = true;
            }
            catch (Exception)
            {
                response.IsTransactionSuccess = false;
            }


            return response;
        }

        protected override void GenerateLogObject()
        {
            // Types other than 1 and 2 leave the label empty, so the description starts with " |
            // ".
            if (LogItem != null)
            {
                string takasTipiMetni = "";
                if (LogItem.takas_tipi == 1) takasTipiMetni = "Verilen Takas Silme";
                else if (LogItem.takas_tipi == 2) takasTipiMetni = "Alınan Takas Silme";

                // The log list is replaced, so only this delete entry remains.
                TransactionLogs = new System.Collections.Generic.List<ralsarel_tbl_user_log>();
                var log = new ralsarel_tbl_user_log();
                log.log_date = DateTime.Now;
                log.log_time = DateTime.Now;
                log.operation_type = (int)RALSAREL.Common.Constants.Enums.ProjectEnums.LogIslemTipleri.TakasSilme;
                // A null short name is stored as an empty string here, but the description on the
                // next line formats the raw value.
                log.obj_name = LogItem.carikisaadi != null ? LogItem.carikisaadi : "";
                log.other = LogItem.karekodbilgi;
                // Arguments are reordered so the label comes first: type 1 with name "A" and note
                // "B" gives "Verilen Takas Silme | A - B".
                log.aciklama = string.Format("{2} | {0} - {1}", LogItem.carikisaadi, LogItem.takas_aciklama, takasTipiMetni);
                log.target_id = TargetId;
                log.transaction_name = "TakasDeleteTransaction";
                TransactionLogs.Add(log);
            }
        }
    }
}
