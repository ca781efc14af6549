/*
 * Inserts one emanet record and prepares a user log entry for it. ExecuteTransaction copies the
 * fields of the Emanet wrapper's emanetBilgi into the parameters of fun_emanet_insert. It writes
 * the returned id back into that same object, which is also returned as InsertedItem. It then
 * stores the record and its QR code id in LogItem and TargetId. GenerateLogObject reads those two
 * fields, so it only describes the inserted row after a successful ExecuteTransaction. Otherwise
 * it logs an empty record. The log entry combines the patient name from
 * CurrentSelectByIdTransaction, the product name from UrunlerSelector and the price.
 */
using RALSAREL.Common.Constants.Enums;
using System;

using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.BusinessMessages.Ticari.Satis;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.BusinessMessages.Ticari;
using System.Collections.Generic;
using RALSAREL.Common.StaticData;
using RALSAREL.Common.StaticData.CariSelect;
using RALSAREL.Common.StaticData.CariSelect.Objects;

namespace RALSAREL.Business.Transactions.Ticari.Satis
{
    public class EmanetInsertTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// Holds the QR code id of the inserted record, not the emanet id, and becomes the log's
        /// target_id.
        /// </summary>
        private int TargetId;
        /// <summary>
        /// Remains null until the insert function returns a row, which GenerateLogObject checks
        /// for.
        /// </summary>
        private ralsarel_tbl_emanet LogItem;
        public override AuthenticationFunctionType FunctionType
        {
            get
            {
                return AuthenticationFunctionType.EmanetTransactions;
            }
        }
        public override AuthenticationOperationType OperationType
        {
            get
            {
                return AuthenticationOperationType.Insert;
            }
        }

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ObjectInsertRequest request = (RequestMessage as ObjectInsertRequest);
            ObjectInsertResponse response = new ObjectInsertResponse();

            // If RequestMessage is not an ObjectInsertRequest, request is null and this line
            // throws before the try, so the exception leaves the method. An InsertItem that is not
            // an Emanet fails later, inside the try, and is reported in the response.
            Emanet emanetReq = (request.InsertItem as Emanet);

            var exec = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);

            try
            {
                ParameterBag bag = new ParameterBag();

                // The id from the request is passed as well. Only the first returned cell, read
                // below, is treated as the stored id.
                bag.AddNewParameter("_id", emanetReq.emanetBilgi.id, false);
                bag.AddNewParameter("_hasta_id", emanetReq.emanetBilgi.hasta_id, false);
                bag.AddNewParameter("_urun_id", emanetReq.emanetBilgi.urun_id, false);
                bag.AddNewParameter("_emanet_tarihi", emanetReq.emanetBilgi.emanet_tarihi, false);
                bag.AddNewParameter("_vade_tarihi", emanetReq.emanetBilgi.vade_tarihi, false);
                bag.AddNewParameter("_gecerli_psf_tutar", emanetReq.emanetBilgi.gecerli_psf_tutar, false);
                bag.AddNewParameter("_emanet_notu", emanetReq.emanetBilgi.emanet_notu, false);
                bag.AddNewParameter("_kapandi", emanetReq.emanetBilgi.kapandi, false);
                bag.AddNewParameter("_qr_code_id", emanetReq.emanetBilgi.qr_code_id, false);
                bag.AddNewParameter("_toplu_aktarim", emanetReq.emanetBilgi.toplu_aktarim, false);
                bag.AddNewParameter("_emanet_fiyat_notu", emanetReq.emanetBilgi.emanet_fiyat_notu, false);

                var result = exec.ExecuteSpReader("fun_emanet_insert", bag);

                // Success is reported even when the function returns no rows. In that case the id
                // is not written back and no log data is recorded.
                response.IsTransactionSuccess = true;
                response.InsertedItem = emanetReq;

                // Because InsertedItem is the same object as emanetReq, writing the new id through
                // it also changes the caller's request item.
                if (result.HasValue)
                {
                    (response.InsertedItem as Emanet).emanetBilgi.id = Convert.ToInt32(result.FirstTable.Rows[0][0]);
                    TargetId = (response.InsertedItem as Emanet).emanetBilgi.qr_code_id;
                    LogItem = (response.InsertedItem as Emanet).emanetBilgi;
                    response.IsTransactionSuccess = true;
                }
            }
            catch (Exception ex)
            {
                response.IsTransactionSuccess = false;
                response.ErrorMessageText = ex.Message;
            }

            return response;
        }

        protected override void GenerateLogObject()
        {
            // Falls back to an empty record, so hasta_id, urun_id and id are all 0 in the lookups
            // and the text below.
            if (LogItem == null)
            {
                LogItem = new ralsarel_tbl_emanet();
            }
            Commercial.Current.CurrentSelectByIdTransaction currentTransaction = new Commercial.Current.CurrentSelectByIdTransaction();
            ObjectSelectByIdRequest cariRequest = new ObjectSelectByIdRequest();

            cariRequest.id = LogItem.hasta_id;
            // The patient lookup gates logging. If it is unsuccessful, TransactionLogs is left
            // untouched and nothing is logged.
            ObjectSelectByIdResponse cariResponse = currentTransaction.ExecuteTransaction(cariRequest) as ObjectSelectByIdResponse;

            if (cariResponse.IsTransactionSuccess)
            {
                string urunAdi = string.Empty;
                // When the product is not found, obj_name stays an empty string.
                ralsarel_view_mustahzar_static_data urunItem = UrunlerSelector.UrunById(LogItem.urun_id, (MustahzarAramaDetay)null);
                if (urunItem != null)
                {
                    urunAdi = urunItem.urun_adi;
                }

                ralsarel_view_cari cari = cariResponse.SelectedByIdItem as ralsarel_view_cari;

                // Replaces any earlier list, so after this call TransactionLogs holds exactly one
                // entry.
                TransactionLogs = new List<ralsarel_tbl_user_log>();
                ralsarel_tbl_user_log log = new ralsarel_tbl_user_log();
                log.user_id = User.UserId;
                log.log_date = DateTime.Now;
                log.operation_type = (int)ProjectEnums.LogIslemTipleri.EmanetEkleme;
                log.log_time = DateTime.Now;
                log.obj_name = urunAdi;
                // With patient short name ABC and id 42 this gives "Hasta ABCEmanet id : 42".
                // Without a name it gives "Emanet id : 42".
                log.aciklama = (cari != null && cari.carikisaadi != null ? "Hasta " + cari.carikisaadi : "") + "Emanet id : " + LogItem.id;
                log.obj_price = LogItem.gecerli_psf_tutar;
                log.target_id = this.TargetId;
                log.transaction_name = "EmanetInsertTransaction";
                this.TransactionLogs.Add(log);
            }
        }

    }
}
