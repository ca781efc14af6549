/*
 * Deletes a batch of purchase invoices by id through the fun_fatura_list_delete_sequential
 * database function, sending at most 15 ids per call. Before deleting, it reads each invoice's
 * log-view row via UserLogAlisFaturaSelectByIdTransaction and keeps the rows in preLogFaturaList,
 * because that data cannot be read once the delete has run. GenerateLogObject later turns those
 * rows into one delete entry per invoice, so ExecuteTransaction must run before it. The two
 * methods share the id list and snapshot fields. To the base class the transaction reports itself
 * as a purchase table-update operation.
 */
using RALSAREL.Business.Transactions.Logs;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.BusinessMessages.Ticari.Fatura;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using System;
using System.Collections.Generic;

namespace RALSAREL.Business.Transactions.Ticari.Fatura
{
    public class FaturaDeleteSequentialTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// Name of the database function's parameter that receives the id list.
        /// </summary>
        private const string CS_PARAMETER_FATURA_ID =  "_fatura_id_list";

        /// <summary>
        /// Ids targeted by the delete; reassigned from the request on every run of
        /// ExecuteTransaction.
        /// </summary>
        List<int> TargetIdList = new List<int>();
        /// <summary>
        /// Log-view snapshot of the invoices, taken before deletion. It stays null if that lookup
        /// fails, and then no log entries are produced.
        /// </summary>
        List<ralsarel_view_alis_fatura_log> preLogFaturaList;

        public override AuthenticationFunctionType FunctionType
        {
            get
            {
                return AuthenticationFunctionType.purchase;
            }
        }

        public override AuthenticationOperationType OperationType
        {
            get
            {
                return AuthenticationOperationType.tableUpdate;
            }
        }

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var requestTemp = RequestMessage as FaturaDeleteSequentialRequest;
            var responseTemp = new FaturaDeleteSequentialResponse();
            ICommandExecuter cmndExec = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);
            TargetIdList = requestTemp.FaturaIdList;

            UserLogAlisFaturaSelectByIdTransaction logAlisFaturaSelector = new UserLogAlisFaturaSelectByIdTransaction();
            ObjectSelectByIdListRequest request = new ObjectSelectByIdListRequest();
            request.IdList = TargetIdList;
            // This lookup runs outside the try block and ahead of any delete.
            var logAlisFatura = logAlisFaturaSelector.ExecuteTransaction(request) as ObjectSelectByIdListResponse;
            if (logAlisFatura.IsTransactionSuccess)
            {
                // The as cast leaves the snapshot null if the selected item is not a list of this
                // view type.
                preLogFaturaList = logAlisFatura.SelectedByIdListItem as List<ralsarel_view_alis_fatura_log>;
            }
            try
            {
                // Lists of up to 15 ids go in a single call. An exception there is caught by the
                // outer handler, which marks the response failed.
                if (requestTemp.FaturaIdList.Count <= 15)
                {
                    ParameterBag paramBag = new ParameterBag();
                    paramBag.AddNewParameter(CS_PARAMETER_FATURA_ID, requestTemp.FaturaIdList, false);
                    TargetIdList = requestTemp.FaturaIdList;
                    cmndExec.ExecuteSpReader("fun_fatura_list_delete_sequential", paramBag);
                    responseTemp.IsTransactionSuccess = true;
                }
                else
                {
                    // Success is assumed up front and cleared by the first chunk that fails.
                    responseTemp.IsTransactionSuccess = true;
                    bool exceptionOccured = false;
                    // A working copy that is consumed chunk by chunk, so the request's own list
                    // stays whole for TargetIdList below.
                    List<int> sendedList = RALSAREL.Common.Helpers.GenericFunctions.DeepCopy<List<int>>(requestTemp.FaturaIdList);

                    // The loop stops after the first failing chunk. Chunks sent before it stay
                    // deleted, and the rest are never attempted.
                    while (sendedList.Count > 0 && !exceptionOccured)
                    {
                        List<int> sendList = new List<int>();
                        int limit = 15;
                        // Example: 40 ids give chunks of 15, 15 and 10; for the last chunk the
                        // limit drops to the remaining count.
                        if (sendedList.Count < 15)
                        {
                            limit = sendedList.Count;
                        }
                        sendList.AddRange(sendedList.GetRange(0, limit));
                        try
                        {
                            ParameterBag paramBag = new ParameterBag();
                            paramBag.AddNewParameter(CS_PARAMETER_FATURA_ID, sendList, false);
                            cmndExec.ExecuteSpReader("fun_fatura_list_delete_sequential", paramBag);
                            // Ids are removed only after their call succeeds, so a failing chunk
                            // stays at the front of the copy.
                            sendedList.RemoveRange(0, limit);
                        }
                        catch (Exception ex)
                        {
                            exceptionOccured = true;
                            SystemHelpers.SaveExceptionLog(ex, "");
                            responseTemp.IsTransactionSuccess = false;
                        }
                    }
                    TargetIdList = requestTemp.FaturaIdList;
                }

            }
            catch (Exception ex)
            {
                SystemHelpers.SaveExceptionLog(ex, "");
                responseTemp.IsTransactionSuccess = false;
            }

            return responseTemp;
        }

        protected override void GenerateLogObject()
        {
            // Starts a new empty log list each time, so a missing snapshot leaves an empty list
            // rather than null.
            TransactionLogs = new List<ralsarel_tbl_user_log>();
            if (preLogFaturaList == null)
            {
                return;
            }
            foreach (var item in preLogFaturaList)
            {
                if (item != null)
                {

                    // fatura_tipi values 0, 1 and 2 map to labels. Any other value leaves the
                    // label empty, so the description is just " No: " followed by the invoice
                    // number.
                    string faturaTipi = "";
                    if (item.fatura_tipi == 0)
                    {
                        faturaTipi = "Fatura";
                    }
                    else if (item.fatura_tipi == 2)
                    {
                        faturaTipi = "İrsaliye";
                    }
                    else if (item.fatura_tipi == 1)
                    {
                        faturaTipi = "İrsaliyeli Fatura";

                    }

                    String faturaAciklama = faturaTipi + " No: " + item.fatura_no;

                    ralsarel_tbl_user_log tempLog = new ralsarel_tbl_user_log();
                    tempLog.aciklama = faturaAciklama;
                    tempLog.log_date = DateTime.Now;
                    tempLog.log_time = DateTime.Now;
                    // Each entry is typed as a delete, independently of the OperationType property
                    // reported above.
                    tempLog.operation_type = (int)AuthenticationOperationType.tableDelete;
                    tempLog.target_id = item.fatura_id;
                    // A null counterparty short name is stored as an empty string.
                    tempLog.obj_name = item.carikisaadi != null ? item.carikisaadi : "";
                    tempLog.other = item.efatura_aktarim ? "E-Fatura aktarımı" : "";
                    tempLog.obj_price = item.toplam_brut_fiyat;
                    tempLog.transaction_name = "FaturaDeleteSequentialTransaction";

                    TransactionLogs.Add(tempLog);
                }
            }
        }
    }
}
