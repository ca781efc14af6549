/*
 * Updates a takas fatura record through a generated command, re-reads its QR codes and builds a
 * user log entry for the change. ExecuteTransaction runs the update and then a follow-up select on
 * one command executer. Rows returned by the update go into QrKodListIptal, and rows selected by
 * fatura id go into QrKodList. The fatura id is kept in TargetId, which GenerateLogObject later
 * reads to load a ralsarel_view_takas_log row, so GenerateLogObject depends on ExecuteTransaction
 * having run first. Errors are logged and returned as an unsuccessful response rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RALSAREL.Business.Transactions.Logs;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Helpers.CodeBuilders;
using RALSAREL.Common.Helpers.Extensions;
using RALSAREL.Common.Objects.BusinessMessages.Ticari.Takas;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using System.Reflection;
using RALSAREL.Common.Objects.Logs;

namespace RALSAREL.Business.Transactions.Takas
{
    /// <summary>
    /// Takas - Güncelleme
    /// </summary>
    public class TakasFaturaUpdateTransaction : BaseBusinessTransaction
    {
        private static readonly RalsarelLogger log = RalsarelLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        #region Public

        public override AuthenticationFunctionType FunctionType
        {
            get
            {
                return AuthenticationFunctionType.Takas;
            }
        }

        public override AuthenticationOperationType OperationType
        {
            get
            {
                return AuthenticationOperationType.Update;
            }
        }



        /// <summary>
        /// Id of the fatura handled by the last ExecuteTransaction call; it stays 0 until then, so
        /// an earlier GenerateLogObject would look up id 0.
        /// </summary>
        private int TargetId;

        /// <summary>
        /// Log view row loaded by GenerateLogObject; it is set only when that lookup succeeds.
        /// </summary>
        private ralsarel_view_takas_log LogItem;

        /// <summary>
        /// Tranasction'ın başlayacağı memod
        /// </summary>
        /// <param name="requestMessage">Gönderilmek istenen request objesi</param>
        /// <returns>Dönülecek response objesi</returns>
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest requestMessage = null)
        {

            // A request of another type becomes null here, and a later access to request inside
            // the try throws and ends as a failed response.
            TakasFaturaInsertUpdateRequest request = requestMessage as TakasFaturaInsertUpdateRequest;
            TakasFaturaInsertUpdateResponse response = new TakasFaturaInsertUpdateResponse();

            ICommandExecuter cmd = Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                string tmpCommandText = CommandBuilderHelper.GenerateTakasUpdateCommand(request);
                ResultBag result = cmd.ExecuteReaderCommand(tmpCommandText, true);

                // Rows produced by the update command itself are mapped as QR codes for
                // QrKodListIptal; with no rows that list stays unset.
                if (result.HasValue)
                {
                    List<ralsarel_tbl_qr_kod> qrIptalList = MappingHelper.MapMultipleObject<ralsarel_tbl_qr_kod>(result.FirstTable);
                    response.QrKodListIptal = qrIptalList;
                }

                // Set only after the update command returns, so a failed update leaves TargetId at
                // its earlier value.
                TargetId = request.TakasFaturaId;

                response.TakasFaturaId = request.TakasFaturaId;

                ParameterBag Param = new ParameterBag();
                Param.AddNewParameter("_takas_fatura_id", request.TakasFaturaId);
                // Runs after the update on the same executer, so QrKodList is read once the update
                // has been applied.
                ResultBag QrCheckResult = cmd.ExecuteSpReader("fun_takas_fatura_qr_code_select_by_fatura_id", Param);
                if (QrCheckResult.HasValue)
                {
                    List<ralsarel_tbl_qr_kod> qrKodList = MappingHelper.MapMultipleObject<ralsarel_tbl_qr_kod>(QrCheckResult.FirstTable);
                    response.QrKodList = qrKodList;
                }

                response.IsTransactionSuccess = true;
            }
            catch (Exception ex)
            {
                log.Error("[TakasFaturaUpdateTransaction] -  Bir hata  oluştu.", ex);
                response.IsTransactionSuccess = false;
                response.HasErrorMessage = true;
                // When the error text contains the marker TFIDNF, a fixed user message replaces
                // it; any other error text is passed through unchanged.
                response.ErrorMessageText = ex.Message.Contains("TFIDNF") ? "Silinmiş bir takas için güncelleme gerçekleştirilemez." : ex.Message;
            }
            return response;
        }

        protected override void GenerateLogObject()
        {
            UserLogTakasSelectByIdTransaction trns = new UserLogTakasSelectByIdTransaction();
            ObjectSelectByIdRequest request = new ObjectSelectByIdRequest();

            request.id = TargetId;

            ObjectSelectByIdResponse response = trns.ExecuteTransaction(request) as ObjectSelectByIdResponse;

            // Nothing is logged when the lookup fails, and TransactionLogs is then left as it was.
            if (response.IsTransactionSuccess)
            {
                string takasTip = "";

                LogItem = response.SelectedByIdItem as ralsarel_view_takas_log;

                // Only takas_tipi 1 and 2 choose a label; any other value leaves it empty.
                if (LogItem.takas_tipi == 1)
                {
                    takasTip = "Verilen Takas Düzenleme ";
                }
                else if (LogItem.takas_tipi == 2)
                {
                    takasTip = "Alınan Takas Düzenleme ";
                }
                // A new list replaces any earlier logs, so each successful call keeps exactly one
                // entry.
                TransactionLogs = new List<ralsarel_tbl_user_log>();
                ralsarel_tbl_user_log objUserLog = new ralsarel_tbl_user_log();
                objUserLog.other = LogItem.islem_sahibi;
                // Example: takas_tipi 1, carikisaadi "ABC" and takas_aciklama "X" give "Verilen
                // Takas Düzenleme  | ABC - X". There are two spaces because the label ends in one;
                // an empty label gives " | ABC - X".
                objUserLog.aciklama = string.Format("{2} | {0} - {1}",
                                                            LogItem.carikisaadi,
                                                            LogItem.takas_aciklama,
                                                            takasTip);
                objUserLog.log_date = DateTime.Now;
                objUserLog.log_time = DateTime.Now;
                objUserLog.operation_type = (int)RALSAREL.Common.Constants.Enums.ProjectEnums.LogIslemTipleri.TakasDuzenleme;
                // Falls back to an empty string when carikisaadi is null.
                objUserLog.obj_name = LogItem.carikisaadi != null ? LogItem.carikisaadi : "";
                objUserLog.target_id = TargetId;
                objUserLog.transaction_name = "TakasUpdateTransaction";

                TransactionLogs.Add(objUserLog);
            }
        }
        #endregion
    }
}
