/*
 * Records a manual collection or payment on a current account and prepares a user log entry for
 * it. ExecuteTransaction passes the request fields to an insert stored function and keeps both the
 * request and the returned id in instance fields. GenerateLogObject reads those fields to build
 * the log, so ExecuteTransaction must run first on the same instance. The two methods share state
 * only through these fields.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.BusinessMessages.Ticari.Satis;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.DBHelpers;
using System;
using System.Collections.Generic;
using RALSAREL.Common.Constants.Enums;

namespace RALSAREL.Business.Transactions.Ticari.Satis
{
    public class TahsilatInsertTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// Id returned by the insert. It stays 0 if the function returned no rows or a value that
        /// does not parse.
        /// </summary>
        int TargetId;
        /// <summary>
        /// Request kept for GenerateLogObject, which reads the payment type and amount from it.
        /// </summary>
        TahsilatInsertRequest preLogHareket;

        public override AuthenticationFunctionType FunctionType
        {
            get { return AuthenticationFunctionType.SATIS; }
        }

        public override AuthenticationOperationType OperationType
        {
            get { return AuthenticationOperationType.INSERT; }
        }

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            TahsilatInsertResponse result = new TahsilatInsertResponse();

            try
            {
                TahsilatInsertRequest requestMessage = RequestMessage as TahsilatInsertRequest;

                // Stored before the insert runs, so the log data is already available even if the
                // insert throws.
                preLogHareket = requestMessage;

                ParameterBag prr = new ParameterBag();

                prr.AddNewParameter("_islem_tarihi", requestMessage.islem_tarihi);
                prr.AddNewParameter("_cari_hesap_id", requestMessage.cari_hesap_id);
                prr.AddNewParameter("_cari_hesap_cari_id", requestMessage.cari_hesap_cari_id);
                prr.AddNewParameter("_cari_hesap_islem_tipi", requestMessage.cari_hesap_islem_tipi);
                prr.AddNewParameter("_cari_hesap_tutar", requestMessage.cari_hesap_tutar);
                prr.AddNewParameter("_cari_hasap_odeme_turu", requestMessage.cari_hasap_odeme_turu);
                prr.AddNewParameter("_user_id", requestMessage.user_id);
                prr.AddNewParameter("_genel_gider_id", requestMessage.genel_gider_id);
                prr.AddNewParameter("_kasaya_dahil", requestMessage.kasaya_dahil);

                ResultBag rb = Data.DependencyController.Build.GetCommandExecuter().ExecuteSpReader("fun_kasa_tahsilat_insert", prr);
                if (rb.HasValue)
                {
                    int id;
                    // The first column of the first row is taken as the new record id.
                    int.TryParse(rb.FirstTable.Rows[0][0].ToString(), out id);
                    TargetId = id;
                }

                result.IsTransactionSuccess = true;

            }
            catch (Exception)
            {
                result.IsTransactionSuccess = false;
            }

            return result;
        }

        protected override void GenerateLogObject()
        {
            // Any exception here is swallowed, so building the log never changes the transaction
            // result.
            try
            {
                // Payment type -1 is logged as a manual payment without an id. Any other type is
                // logged as a manual collection with the new id; for example, id 42 gives "Manuel
                // Tahsilat No: 42".
                string logAciklama = preLogHareket.cari_hasap_odeme_turu == -1 ? "Manuel Ödeme" : "Manuel Tahsilat No: " + TargetId.ToString();

                TransactionLogs = new List<ralsarel_tbl_user_log>();

                ralsarel_tbl_user_log item = new ralsarel_tbl_user_log()
                {
                    aciklama = logAciklama,
                    log_date = DateTime.Now,
                    log_time = DateTime.Now,
                };

                // Only -1 and 1 set an operation type; any other value leaves operation_type at
                // its default.
                switch (preLogHareket.cari_hasap_odeme_turu)
                {
                    case -1:
                        item.operation_type = (int)ProjectEnums.LogIslemTipleri.ManuelOdeme;
                        break;
                    case 1:
                        item.operation_type = (int)ProjectEnums.LogIslemTipleri.ManuelTahsilat;
                        break;
                }

                item.aciklama = logAciklama;
                item.obj_name = "";
                // The amount and target id link the log entry to the inserted record and its
                // value.
                item.obj_price = preLogHareket.cari_hesap_tutar;
                item.target_id = TargetId;
                item.transaction_name = "TahsilatInsertTransaction";

                TransactionLogs.Add(item);
            }
            catch
            {
            }

        }

    }
}
