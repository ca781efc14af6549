/*
 * Updates a patient record through fun_cari_hasta_update and keeps the item for the user log. tckn
 * is trimmed first, and the update parameters are built from the item. Success means the call did
 * not throw. GenerateLogObject builds a ralsarel_tbl_user_log entry from logObject. Errors are
 * copied into the response and saved through SystemHelpers.
 */
namespace RALSAREL.Business.Transactions.Commercial.Current.Patient
{
    using System;
    using System.Collections.Generic;
    using RALSAREL.Common.BusinessMessages;
    using RALSAREL.Common.BusinessMessages.CommonMessages;
    using RALSAREL.Common.Constants.Enums;
    using RALSAREL.Common.Helpers;
    using RALSAREL.Common.Objects.DataBaseTypes;
    using RALSAREL.Common.Objects.Enums;
    using RALSAREL.Common.Objects.Logs;
    using RALSAREL.Data;
    using RALSAREL.Data.DBExecuter.DBHelpers;

    /// <summary>
    /// The patient current update transaction.
    /// </summary>
    public class PatientCurrentUpdateTransaction : BaseBusinessTransaction
    {
        private ralsarel_tbl_cari_hasta logObject;

        #region Overridden Members

        /// <summary>
        /// Transaction Fonksiyon türünü döndürür
        /// </summary>
        public override AuthenticationFunctionType FunctionType
        {
            get { return AuthenticationFunctionType.PatientInformation; }
        }

        /// <summary>
        /// Transaction işlem türünü döndürür
        /// </summary>
        public override AuthenticationOperationType OperationType
        {
            get { return AuthenticationOperationType.Guncelleme; }
        }

        /// <summary>
        /// The execute transaction.
        /// </summary>
        /// <param name="RequestMessage">
        /// The request message.
        /// </param>
        /// <returns>
        /// The <see cref="BaseBusinessResponse"/>.
        /// </returns>
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var req = RequestMessage as ObjectUpdateRequest;
            var res = new ObjectUpdateResponse();
            // A null request throws to the caller, because this line runs before the try; an
            // UpdateItem of another type gives a null uItem, which throws inside the try.
            var uItem = req.UpdateItem as ralsarel_tbl_cari_hasta;
            var executer = req.OpenCommandExecuter == null ? RALSAREL.Data.DependencyController.Build.GetCommandExecuter() : req.OpenCommandExecuter;

            try
            {
                // Trimming here keeps the stored tckn in the same form the insert and by-tckn
                // lookup use.
                uItem.tckn = uItem.tckn?.Trim();
                var pBag = RALSAREL.Common.Helpers.ParameterHelper.UpdateParametersBuilder.Build(uItem);
                var result = executer.ExecuteSpReader("fun_cari_hasta_update", pBag);

                // The update result is not inspected, so an update that matches no row still
                // reports success and sets logObject.
                res.IsTransactionSuccess = true;
                res.UpdatedItem = uItem;
                logObject = res.UpdatedItem as ralsarel_tbl_cari_hasta;
            }
            catch (Exception ex)
            {
                res.HasErrorMessage = true;
                res.IsTransactionSuccess = false;
                res.ErrorMessageText = ex.Message;
                SystemHelpers.SaveExceptionLog(ex, "Hasta güncelleme hatası");
            }

            return res;
        }

        #endregion

        /// <summary>
        /// TransactionLogs is reset on every call and gets one entry only when an update has set
        /// logObject; otherwise it stays empty.
        /// </summary>
        protected override void GenerateLogObject()
        {
            TransactionLogs = new List<ralsarel_tbl_user_log>();
            if (logObject != null)
            {
                string aciklama = logObject.adi + " " + logObject.soyadi + " adlı hastanın bilgileri " + DateTime.Now.ToString() + " tarihinde düzenlendi.";
                var log = new ralsarel_tbl_user_log();
                log.aciklama = aciklama;
                log.log_date = DateTime.Now;
                log.log_time = DateTime.Now;
                log.operation_type = (int)ProjectEnums.LogIslemTipleri.HastaBilgiDüzenleme;
                log.target_id = logObject.id;
                log.obj_name = logObject.adi + " " + logObject.soyadi;
                log.other = "Hasta Bilgileri düzenle";
                log.transaction_name = "PatientCurrentUpdateTransaction";
                TransactionLogs.Add(log);
            }
        }

    }
}
