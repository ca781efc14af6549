/*
 * Saves a sales return by running a command built from the request, then reads the new return id
 * from the first cell of the first row. When the id is positive, it loads that return's QR codes
 * into the response and stores the id in a log object. The base class's GenerateLogObject then
 * turns that object into a user log entry, so ExecuteTransaction must run first, or no entry is
 * produced. Exceptions are saved to the exception log and reported as failure.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Ticari.Satis;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Helpers.CodeBuilders;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Enums;
using System;
using System.Collections.Generic;
using RALSAREL.Common.Constants.Enums;

namespace RALSAREL.Business.Transactions.Ticari.Satis
{
    public class SatisIadeInsertTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// This field is shared between ExecuteTransaction and GenerateLogObject. It stays null
        /// unless the insert returned a positive id.
        /// </summary>
        SatisIadeLogObject logObject;

        #region DI

        /// <summary>
        /// These overrides declare which function and operation this transaction counts as.
        /// </summary>
        public override AuthenticationFunctionType FunctionType => AuthenticationFunctionType.SatislariDuzenle;

        public override AuthenticationOperationType OperationType => AuthenticationOperationType.Insert;
        #endregion

        #region Methods

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var CurrentRequest = RequestMessage as SatisIadeFaturaInsertRequest;

            var Response = new SatisIadeFaturaInsertResponse();

            var ioInstance = Data.DependencyController.Build.GetCommandExecuter(true);

            try
            {
                var query = CommandBuilderHelper.GenerateSatisIadeCommand(CurrentRequest);

                var resultBag = ioInstance.ExecuteReaderCommand(query, false);
                // A result with no value still falls through to success, with IadeFaturaId left at
                // its default.
                if (resultBag.HasValue)
                {
                    // If the first cell does not parse, iadeId is 0, so the QR lookup and the log
                    // object are skipped, yet the transaction still reports success.
                    int.TryParse(resultBag.FirstTable.Rows[0][0].ToString(), out int iadeId);
                    Response.IadeFaturaId = iadeId;
                    if (iadeId > 0)
                    {
                        var iadeParameters = new Data.DBExecuter.DBHelpers.ParameterBag();
                        iadeParameters.AddNewParameter("_satis_fatura_iade_id", iadeId);
                        var iadeResultBag = ioInstance.ExecuteSpReader("fun_satis_iade_fatura_get_qr_codes",
                            iadeParameters);

                        if (iadeResultBag.HasValue)
                        {
                            var list = MappingHelper.MapMultipleObject<ralsarel_tbl_qr_kod>(iadeResultBag.FirstTable);

                            Response.IadeQrKodList = list;
                        }

                        // The log object is created only for a positive id, so GenerateLogObject
                        // writes an entry only after a real insert.
                        logObject = new SatisIadeLogObject();
                        logObject.iadeId = iadeId;
                    }
                }

                Response.IsTransactionSuccess = true;
            }
            catch (Exception ex)
            {
                SystemHelpers.SaveExceptionLog(ex);
                Response.IsTransactionSuccess = false;
            }

            return Response;
        }

        protected override void GenerateLogObject()
        {
            // The list is recreated on every call, so it is empty when no return was inserted.
            TransactionLogs = new List<ralsarel_tbl_user_log>();
            if (logObject != null)
            {
                string aciklama = "Satış İade";

                ralsarel_tbl_user_log log = new ralsarel_tbl_user_log();

                log.aciklama = aciklama;
                // Date and time come from two separate reads of DateTime.Now.
                log.log_date = DateTime.Now;
                log.log_time = DateTime.Now;
                log.operation_type = (int)ProjectEnums.LogIslemTipleri.SatisDuzenleme;
                log.target_id = logObject.iadeId;
                log.other = "Satış İade İşlemi";
                log.transaction_name = "SatisIadeInsertTransaction";

                TransactionLogs.Add(log);
            }
        }

        #endregion

        #region Types

        public class SatisIadeLogObject
        {
            public int iadeId { get; set; }
        }

        #endregion
    }
}
