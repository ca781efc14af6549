/*
 * Deletes a takas mutabakat through a stored function and then builds a user log entry for the
 * cancellation. ExecuteTransaction passes MutabakatId to the delete but keeps TakasKalemId in
 * _takasMutabakatId. It calls GenerateLogObjectForTakasIptal after the try, whether the delete
 * succeeded or not. That method loads a ralsarel_view_takas_log row by the stored id and, when the
 * lookup succeeds, replaces TransactionLogs with a single entry.
 */
using System;
using System.Collections.Generic;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Ticari.Takas;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Helpers.Extensions;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using RALSAREL.Business.Transactions.Logs;
using RALSAREL.Common.Objects.Logs;
using RALSAREL.Common.BusinessMessages.CommonMessages;

namespace RALSAREL.Business.Transactions.Takas
{
    /// <summary>
    /// Takas mutabakat iptal edildiğinde log atılır.
    /// </summary>
    public class TakasMutabakatDeleteTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// Holds the request's TakasKalemId, not MutabakatId; it serves as both the lookup id and
        /// the logged target id.
        /// </summary>
        private int _takasMutabakatId;
        private ralsarel_view_takas_log LogItem;

        public override AuthenticationFunctionType FunctionType
        {
            get
            {
                return AuthenticationFunctionType.TakasMutabakatIptal;
            }
        }

        public override AuthenticationOperationType OperationType
        {
            get
            {
                return AuthenticationOperationType.Delete;
            }
        }

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            
            TakasMutabakatIptalRequest request = RequestMessage as TakasMutabakatIptalRequest;
            TakasMutabakatIptalResponse response = new TakasMutabakatIptalResponse();
            
            ICommandExecuter cmd = Data.DependencyController.Build.GetCommandExecuter();

            try
            {
                var parameters = new ParameterBag();
                parameters.AddNewParameter("_id", request.MutabakatId);
                _takasMutabakatId = request.TakasKalemId;
                // Any result rows are ignored; success depends only on whether the call throws.
                cmd.ExecuteSpReader("fun_takas_mutabakat_delete", parameters);

                response.IsTransactionSuccess = true;
            }
            catch (Exception)
            {
                // The exception is discarded without logging, and the response carries no error
                // text.
                response.IsTransactionSuccess = false;
            }
            // This call sits outside the try, so an exception from the log lookup reaches the
            // caller. It also runs after a failed delete, when _takasMutabakatId may still be 0 or
            // hold an earlier call's value.
            GenerateLogObjectForTakasIptal();
            return response;
        }

        protected void GenerateLogObjectForTakasIptal()
        {
            UserLogTakasSelectByIdTransaction trns = new UserLogTakasSelectByIdTransaction();
            ObjectSelectByIdRequest request = new ObjectSelectByIdRequest();
            List<ralsarel_tbl_user_log> logList = new List<ralsarel_tbl_user_log>();

            request.id = _takasMutabakatId;

            ObjectSelectByIdResponse response = trns.ExecuteTransaction(request) as ObjectSelectByIdResponse;

            if (response.IsTransactionSuccess)
            {
                // LogItem supplies only carikisaadi; the description and target use the stored id.
                LogItem = response.SelectedByIdItem as ralsarel_view_takas_log;

                ralsarel_tbl_user_log objUserLog = new ralsarel_tbl_user_log();
                // Example: a stored id of 42 gives "Takas Mutabakat Iptal Id: 42".
                objUserLog.aciklama = string.Format("Takas Mutabakat Iptal Id: {0}",
                                                            _takasMutabakatId);
                objUserLog.log_date = DateTime.Now;
                objUserLog.log_time = DateTime.Now;
                objUserLog.operation_type = (int)RALSAREL.Common.Constants.Enums.ProjectEnums.LogIslemTipleri.TakasMutabakatIptal;//İşlem tipi
                objUserLog.target_id = _takasMutabakatId;
                objUserLog.obj_price = decimal.Zero;
                objUserLog.transaction_name = "TakasMutabakatDeleteTransaction";//Transaction adı
                objUserLog.obj_name = LogItem.carikisaadi;
                objUserLog.other = "Diğer";
                logList.Add(objUserLog);
                // Set only on a successful lookup, so a failed lookup leaves TransactionLogs
                // unchanged.
                TransactionLogs = logList;
            }

        }

    }

}
