/*
 * Deletes a product through fun_mustahzar_temel_delete and keeps the deleted item so a user-log
 * entry can be built afterwards. ExecuteTransaction fills LogItem and TargetId, and
 * GenerateLogObject reads them. A log is therefore produced only on the same instance, and only
 * after the procedure call returned without throwing.
 */
using System;
using System.Collections.Generic;
using RALSAREL.Common.Objects.BusinessMessages.Commercial.Product;

using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.Interfaces;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Common.Objects.Constants;
using RALSAREL.Common.Constants.Enums;

namespace RALSAREL.Business.Transactions.Commercial.Product
{
    public class ProductDeleteTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// Id of the deleted product, written to the log's target_id.
        /// </summary>
        private int TargetId;
        /// <summary>
        /// The item passed in for deletion; it stays null when the delete call throws, which makes
        /// GenerateLogObject return without a log.
        /// </summary>
        private ralsarel_tbl_mustahzar_temel LogItem;

        public override AuthenticationFunctionType FunctionType
        {
            get
            {
                return AuthenticationFunctionType.Urun;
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
            ObjectDeleteRequest request = RequestMessage as ObjectDeleteRequest;
            ObjectDeleteResponse response = new ObjectDeleteResponse();

            ralsarel_tbl_mustahzar_temel mustahzar = request.DeleteItem as ralsarel_tbl_mustahzar_temel;
            // The name is upper-cased on the caller's own object. The procedure receives only
            // urun_id, so this changes the name recorded in the log and in the caller's object,
            // not what is deleted.
            mustahzar.urun_adi = ConvertHelper.ToUpperCaseString(mustahzar.urun_adi);

            ICommandExecuter commandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                ParameterBag parameterBag = new ParameterBag();

                parameterBag.AddNewParameter("_urun_id", mustahzar.urun_id, false);

                commandExecuter.ExecuteSpReader("fun_mustahzar_temel_delete", parameterBag);
                response.IsTransactionSuccess = true;

                // These assignments come after the procedure call, so an exception skips them and
                // a failed delete leaves nothing to log.
                LogItem = mustahzar;
                TargetId = mustahzar.urun_id;

            }
            catch
            {
                response.IsTransactionSuccess = false;
            }
            return response;
        }

        /// <summary>
        /// Builds a single log entry whose description carries depocu_fiyat formatted by
        /// ConvertHelper.DecimalToStr, while obj_price takes eczane_fiyat and a null name becomes
        /// an empty string. TransactionLogs is replaced by a new list on each call, so repeated
        /// calls do not pile up entries.
        /// </summary>
        protected override void GenerateLogObject()
        {
            string logString = "";

            if (LogItem == null)
            {
                return;
            }

            logString = "  Depocu Fiyatı :" + ConvertHelper.DecimalToStr(LogItem.depocu_fiyat);

            

            TransactionLogs = new List<ralsarel_tbl_user_log>();
            ralsarel_tbl_user_log log = new ralsarel_tbl_user_log();

            log.aciklama = logString;
            log.log_date = System.DateTime.Now;
            log.log_time = System.DateTime.Now;
            log.operation_type = (int)ProjectEnums.LogIslemTipleri.UrunSilme;
            log.obj_name = LogItem.urun_adi == null ? "" : LogItem.urun_adi;
            log.obj_price = LogItem.eczane_fiyat;
            log.target_id = TargetId;
            log.transaction_name = nameof(ProductDeleteTransaction);
            TransactionLogs.Add(log);
        }
    }
}
