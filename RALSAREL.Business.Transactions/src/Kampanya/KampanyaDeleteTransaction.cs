/*
 * Deletes one campaign row by sending its id to a database function, and keeps the deleted item so
 * that GenerateLogObject can later build a user-log entry for it. ExecuteTransaction has to run
 * before GenerateLogObject. logObject is assigned only after the database call returns without
 * throwing, so a failed or skipped delete leaves the log list empty. Exceptions inside the try
 * block are caught and reported only as IsTransactionSuccess = false.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using System;
using System.Collections.Generic;

namespace RALSAREL.Business.Transactions.Kampanya
{
    /// <summary>
    /// Kampanya Delete Transaction
    /// </summary>
    public class KampanyaDeleteTransaction : BaseBusinessTransaction
    {
        #region Transaction Authentication Info

        /// <summary>
        /// Transaction Function Type
        /// </summary>
        public override AuthenticationFunctionType FunctionType
        {
            get
            {
                return AuthenticationFunctionType.Kampanya;
            }
        }

        /// <summary>
        /// Transaction Operation Type
        /// </summary>
        public override AuthenticationOperationType OperationType
        {
            get
            {
                return AuthenticationOperationType.Delete;
            }
        }

        #endregion

        /// <summary>
        /// Parameter name under which the row id is passed to fun_kampanya_delete.
        /// </summary>
        private const string CS_DELETE_PARAMETER = "_id";

        /// <summary>
        /// Stays null until a delete succeeds, and GenerateLogObject checks for that null before
        /// writing a log entry.
        /// </summary>
        private ralsarel_tbl_kampanya logObject = null;

        /// <summary>
        /// Transaction Execute Method
        /// </summary>
        /// <returns>BaseBusinessResponse</returns>
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            // The request must be an ObjectDeleteRequest. This cast and the DeleteItem read below
            // run outside the try block, so another request type throws to the caller instead of
            // returning a failed response.
            ObjectDeleteRequest todo = RequestMessage as ObjectDeleteRequest;

            ObjectDeleteResponse response = new ObjectDeleteResponse();
            // If DeleteItem is not a ralsarel_tbl_kampanya, deleteItem is null and reading its id
            // inside the try block throws, which is reported as a failed delete.
            ralsarel_tbl_kampanya deleteItem = todo.DeleteItem as ralsarel_tbl_kampanya;
            ICommandExecuter commandExecuter = Data.DependencyController.Build.GetCommandExecuter();

            try
            {
                ParameterBag parameters = new ParameterBag();

                parameters.AddNewParameter(CS_DELETE_PARAMETER, deleteItem.id);

                // The returned result is not read. Only the absence of an exception counts as
                // success.
                commandExecuter.ExecuteSpReader("fun_kampanya_delete", parameters);
                response.IsTransactionSuccess = true;
                // Assigned after the success flag, so any exception above leaves logObject null
                // and no log is produced.
                logObject = deleteItem;
            }
            catch (Exception exp)
            {
                response.IsTransactionSuccess = false;
            }

            return response;
        }

        /// <summary>
        /// Generates Log Object
        /// </summary>
        protected override void GenerateLogObject()
        {
            // The list is replaced on every call, so repeated calls never accumulate entries from
            // earlier runs.
            TransactionLogs = new List<ralsarel_tbl_user_log>();
            if (logObject!= null)
            {
                //Aciklama
                string aciklama = logObject.adi + " Silindi";

                //Log objesi olusturuluyor
                ralsarel_tbl_user_log userLog = new ralsarel_tbl_user_log();
                userLog.aciklama = aciklama;
                // log_date and log_time each read the clock separately from DateTime.Now.
                userLog.log_date = DateTime.Now;
                userLog.log_time = DateTime.Now;
                userLog.operation_type = (int)RALSAREL.Common.Constants.Enums.ProjectEnums.LogIslemTipleri.KampanyaSilme;
                userLog.target_id = logObject.id;
                userLog.obj_name = logObject.adi;
                userLog.other = "Kampanya Silindi";
                userLog.transaction_name = "KampanyaDeleteTransaction";
                TransactionLogs.Add(userLog);
            }
        }
    }
}
