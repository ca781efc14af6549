/*
 * Updates one current-account movement through fun_cari_hareket_update and can build a user-log
 * entry describing a movement. ExecuteTransaction replaces DateTime.MinValue in tarih and
 * vade_tarihi with 1 January 1980 and stamps the current user's id before building the update
 * parameters. GenerateLogObject builds a readable text from preLogHareket and stores it with
 * TargetId in TransactionLogs. The log entry is built only when preLogHareket is non-null.
 */
using System;
using System.Collections.Generic;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Common.StaticData;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using RALSAREL.Common.Constants.Enums;

namespace RALSAREL.Business.Transactions.Commercial.Current
{
    public class CariHareketUpdateTransaction : BaseBusinessTransaction
    {
        #region Variables

        /// <summary>
        /// Id written into the log entry's target_id by GenerateLogObject.
        /// </summary>
        int TargetId;
        /// <summary>
        /// Movement view row that GenerateLogObject describes. While it is null, no log entry is
        /// built.
        /// </summary>
        ralsarel_view_cari_hareket_log preLogHareket;

        #endregion 

        #region Overrides
        public override AuthenticationFunctionType FunctionType
        {
            get { return AuthenticationFunctionType.TahsilatlarHizliTahsilatIslemleri; }
        }

        public override AuthenticationOperationType OperationType
        {
            get { return AuthenticationOperationType.Update; }
        }

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {

            var requestMessage = RequestMessage as ObjectUpdateRequest;
            var responseMessage = new ObjectUpdateResponse();

            // The request must carry a ralsarel_tbl_cari_hareket_v2. Otherwise this is null and the
            // date fixes below throw before the try block.
            ralsarel_tbl_cari_hareket_v2 updateItem = requestMessage.UpdateItem as ralsarel_tbl_cari_hareket_v2;

            //Cari hareket tarihlerinde minEx problemi için kontroller kondu
            updateItem.tarih = updateItem.tarih == DateTime.MinValue ? new DateTime(1980, 1, 1) : updateItem.tarih;
            // Only tarih and vade_tarihi are replaced here. islem_tarihi is passed on as the
            // request holds it.
            updateItem.vade_tarihi = updateItem.vade_tarihi == DateTime.MinValue ? new DateTime(1980, 1, 1) : updateItem.vade_tarihi;
            // The stored user id always comes from the transaction's User, whatever the request
            // carried.
            updateItem.user_id = User.UserId;

            // The executer carried by the request is used when there is one. Otherwise a new
            // executer is taken from the dependency controller.
            var commandExecuter = requestMessage.OpenCommandExecuter ?? RALSAREL.Data.DependencyController.Build.GetCommandExecuter();



            try
            {

                // Update parameters are built from every field of the adjusted item, including the
                // replaced dates and user id.
                var parameter = RALSAREL.Common.Helpers.ParameterHelper.UpdateParametersBuilder.Build<ralsarel_tbl_cari_hareket_v2>(updateItem);

                var resultBag = commandExecuter.ExecuteSpReader("fun_cari_hareket_update", parameter);

                // Success and UpdatedItem are set as soon as the procedure returns without an
                // exception, whether or not it returned rows. The later HasValue check only sets
                // the same value again.
                responseMessage.IsTransactionSuccess = true;

                responseMessage.UpdatedItem = updateItem;

                if (resultBag.HasValue)
                {
                    responseMessage.IsTransactionSuccess = true;
                }
            }
            catch (Exception)
            {
                responseMessage.IsTransactionSuccess = false;
            }

            return responseMessage;
        }

        /// <summary>
        /// Builds a single user-log entry whose aciklama describes preLogHareket. For example, a
        /// ManuelGiris movement with tutar -150 and odeme_tipi 1 reads "Manuel ", then " Ödeme :
        /// ", then " Nakit : ", then 150 formatted by ConvertHelper.DecimalToStr.
        /// </summary>
        protected override void GenerateLogObject()
        {
            if (preLogHareket != null)
            {
                // A negative tutar reads as a payment and any other value as a collection.
                // odeme_tipi 1, 2 and 3 add the cash, credit-card or cheque label, and other
                // values add nothing. The amount is written without its sign.
                string cikis =
                    (preLogHareket.islem_tipi == (int)ProjectEnums.CariHareketTipleri.ManuelGiris ? "Manuel " : "")
                    +
                    (preLogHareket.tutar < 0 ? " Ödeme :  " : "Tahsilat ")
                    +
                    (preLogHareket.odeme_tipi == 1 ? " Nakit : " : (preLogHareket.odeme_tipi == 2 ? "Kredi Kartı :" : (preLogHareket.odeme_tipi == 3 ? "Çek :" : "")))
                    +
                    ConvertHelper.DecimalToStr(Math.Abs(preLogHareket.tutar));


                // Any earlier TransactionLogs list is replaced, so the list ends up with exactly
                // this one entry.
                TransactionLogs = new List<ralsarel_tbl_user_log>();
                ralsarel_tbl_user_log log_ = new ralsarel_tbl_user_log();
                log_.aciklama = cikis;
                log_.log_date = DateTime.Now;
                log_.log_time = DateTime.Now;
                log_.operation_type = (int)ProjectEnums.LogIslemTipleri.CariHareketDuzenleme;
                // A null short account name is stored as an empty string.
                log_.obj_name = preLogHareket.carikisaadi != null ? preLogHareket.carikisaadi : "";
                log_.target_id = TargetId;
                log_.pasif = false;
                log_.transaction_name = "CariHareketUpdateTransaction";
                TransactionLogs.Add(log_);

            }

        }

        #endregion
    }
}
