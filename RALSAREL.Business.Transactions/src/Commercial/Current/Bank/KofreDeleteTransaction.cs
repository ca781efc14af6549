/*
 * Deletes a ralsarel_tbl_kofre_bilgi record by passing its id to fun_kofre_bilgi_urun_delete, then
 * keeps the deleted item in the logObject field. GenerateLogObject builds one
 * ralsarel_tbl_user_log entry from that field. ExecuteTransaction must run first for that entry to
 * exist, because the field is assigned only after the stored function returns without error. The
 * entry records the item's name and id, the current time and the KofreSilme operation type.
 */
using RALSAREL.Common.Constants.Enums;
using RALSAREL.Business.Transactions;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data.DBExecuter.Interfaces;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DependencyController;
using System;
using System.Collections.Generic;


namespace RALSAREL.Business.Transactions.Commercial.Current.Bank
{
    //Kofre Delete
    public class KofreDeleteTransaction : BaseBusinessTransaction
    {
        const string CS_DELETE_PARAMETER = "_kofre_id";

        /// <summary>
        /// This field is set only after a successful delete and is never cleared. On a reused
        /// instance, a later failed run still leaves the earlier item here for logging.
        /// </summary>
        ralsarel_tbl_kofre_bilgi logObject;
        public override AuthenticationFunctionType FunctionType
        {
            get
            {
                // The transaction is classified under Kallanici_KofreBilgileri as a Delete
                // operation, unlike the Carikasa_Eft transactions beside it.
                return AuthenticationFunctionType.Kallanici_KofreBilgileri;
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
            ObjectDeleteResponse responseMessage = new ObjectDeleteResponse();
            // If DeleteItem is not a ralsarel_tbl_kofre_bilgi, this is null. Then deleteItem.id
            // throws inside the try, the failure is caught, and logObject is left unchanged.
            var deleteItem = request.DeleteItem as ralsarel_tbl_kofre_bilgi;


            ICommandExecuter executer = Build.GetCommandExecuter();
            try
            {

                var SpParameters = new ParameterBag();
                SpParameters.AddNewParameter(KofreDeleteTransaction.CS_DELETE_PARAMETER, deleteItem.id);
                executer.ExecuteSpReader("fun_kofre_bilgi_urun_delete", SpParameters);

                responseMessage.IsTransactionSuccess = true;
                // This runs only after the function call has succeeded, so a failing call never
                // becomes the log target.
                logObject = deleteItem;
                
            }
            catch (Exception)
            {
                responseMessage.IsTransactionSuccess = false;
            }
            return responseMessage;
        }
        protected override void GenerateLogObject()
        {
            // Each call creates a new list that replaces any earlier one. With no logObject, the
            // list stays empty rather than null.
            this.TransactionLogs = new List<ralsarel_tbl_user_log>();
            if (logObject != null)
            {
                // For example, a kofre_adi of "A1" gives the description "A1 Düzenlendi". A null
                // name gives just " Düzenlendi", because string concatenation treats null as
                // empty.
                var aciklama = logObject.kofre_adi + " Düzenlendi";

                var logRecord = new ralsarel_tbl_user_log();
                logRecord.aciklama = aciklama;
                // log_date and log_time each read DateTime.Now separately, so the two values can
                // differ by a few ticks.
                logRecord.log_date = DateTime.Now;
                logRecord.log_time = DateTime.Now;
                logRecord.operation_type = (int)ProjectEnums.LogIslemTipleri.KofreSilme;
                logRecord.target_id = logObject.id;
                logRecord.obj_name = logObject.kofre_adi;
                logRecord.other = "Kofre Silme";
                logRecord.transaction_name = "KofreDeleteTransaction";

                this.TransactionLogs.Add(logRecord);
            }
        }
    }
}
