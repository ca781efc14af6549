/*
 * Deletes one current-account movement by id through the fun_cari_hareket_delete database function
 * and prepares a user-log entry that describes what was deleted. ExecuteTransaction first reads
 * the movement through the log select transaction and keeps it in preLogHareket, together with
 * TargetId. It must do this first, because once the row is deleted its amount, type and account
 * name can no longer be read. GenerateLogObject builds the log only from those saved fields, so it
 * has nothing to log until ExecuteTransaction has run on the same instance. Any exception thrown
 * inside the try block is swallowed and reported as IsTransactionSuccess false.
 */
using System;
using System.Collections.Generic;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.Interfaces;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Helpers;
using _Log = RALSAREL.Business.Transactions.Logs;
using RALSAREL.Common.Constants.Enums;

namespace RALSAREL.Business.Transactions.Commercial.Current
{
    public class CurrentActionDeleteTransaction : BaseBusinessTransaction
    {
        private const string IdentifyColumnField = "_id";

        /// <summary>
        /// Id of the row being deleted, kept so the log entry can record it as target_id.
        /// </summary>
        private int TargetId;

        /// <summary>
        /// Snapshot of the movement taken before the delete; it stays null when the pre-read fails
        /// or returns an item of another type, and then GenerateLogObject adds no log.
        /// </summary>
        private ralsarel_view_cari_hareket_log preLogHareket;

        public override RALSAREL.Common.Objects.Enums.AuthenticationFunctionType FunctionType
        {
            get
            {
                return RALSAREL.Common.Objects.Enums.AuthenticationFunctionType.Invoice;
            }
        }

        public override RALSAREL.Common.Objects.Enums.AuthenticationOperationType OperationType
        {
            get
            {
                return RALSAREL.Common.Objects.Enums.AuthenticationOperationType.Delete;
            }
        }

        public override RALSAREL.Common.BusinessMessages.BaseBusinessResponse ExecuteTransaction(RALSAREL.Common.BusinessMessages.BaseBusinessRequest RequestMessage = null)
        {
            ObjectDeleteRequest request = RequestMessage as ObjectDeleteRequest;
            ObjectDeleteResponse response = new ObjectDeleteResponse();
            ICommandExecuter executer = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                _Log.UserLogCariHareketSelectByIdTransaction transaction = new _Log.UserLogCariHareketSelectByIdTransaction();
                ObjectSelectByIdRequest transactionRequest = new ObjectSelectByIdRequest();
                transactionRequest.id = request.id;
                TargetId = request.id;
                ObjectSelectByIdResponse transactionResponse = transaction.ExecuteTransaction(transactionRequest) as ObjectSelectByIdResponse;
                // A failed pre-read does not stop the delete; it only leaves preLogHareket null,
                // so no log entry is built.
                if (transactionResponse.IsTransactionSuccess)
                {
                    preLogHareket = (transactionResponse.SelectedByIdItem as ralsarel_view_cari_hareket_log);
                }

                ParameterBag parameters = new ParameterBag();
                parameters.AddNewParameter(IdentifyColumnField, request.id);
                // The returned result set is not read; reaching the next line without an exception
                // is what counts as success.
                executer.ExecuteSpReader("fun_cari_hareket_delete", parameters);
                response.IsTransactionSuccess = true;
            }
            catch
            {
                response.IsTransactionSuccess = false;
            }
            return response;
        }

        protected override void GenerateLogObject()
        {
            if (preLogHareket!=null)
            {
                // Only a manual entry with a positive amount counts as a manual collection delete;
                // for example, ManuelGiris with tutar 150 gives true, while the same entry with
                // tutar -150 or 0 gives false.
                bool isSilmeManuel = preLogHareket.islem_tipi == (int)ProjectEnums.CariHareketTipleri.ManuelGiris && preLogHareket.tutar > 0;
                // The text is joined from parts: a manual prefix, payment or collection wording
                // chosen by the amount's sign, Silme for a manual collection, the payment kind
                // (cash, credit card, cheque or nothing), and then the absolute amount. For
                // example, a cash entry with tutar -150 gets the payment wording and
                // DecimalToStr(150), and tutar 0 falls into the collection wording.
                string logDesc = (preLogHareket.islem_tipi == (int)ProjectEnums.CariHareketTipleri.ManuelGiris ? "Manuel " : "")+(preLogHareket.tutar < 0 ? " Ödeme :  ": "Tahsilat ")+(isSilmeManuel ? "Silme" : "")+ (preLogHareket.odeme_tipi == (int)ProjectEnums.CariHareketOdemeTipi.Nakit ? " Nakit : " : preLogHareket.odeme_tipi == (int)ProjectEnums.CariHareketOdemeTipi.KrediKarti ? "Kredi Kartı :" : preLogHareket.odeme_tipi == (int)ProjectEnums.CariHareketOdemeTipi.Cek ? "Çek :" : "") + ConvertHelper.DecimalToStr(Math.Abs(preLogHareket.tutar));
    
                // The list is replaced rather than appended to, so each call leaves exactly one
                // entry.
                TransactionLogs = new List<ralsarel_tbl_user_log>();
                ralsarel_tbl_user_log insertLog = new ralsarel_tbl_user_log();
                insertLog.aciklama = logDesc;
                insertLog.log_date = DateTime.Now;
                insertLog.log_time = DateTime.Now;
                // The log type follows isSilmeManuel: manual collection delete when it is true,
                // otherwise the generic movement delete.
                insertLog.operation_type =isSilmeManuel?(int)ProjectEnums.LogIslemTipleri.ManuelTahsilatSilme: (int)ProjectEnums.LogIslemTipleri.CariHareketSilme;
                // A null account short name is stored as an empty string.
                insertLog.obj_name = preLogHareket.carikisaadi??"";
                insertLog.target_id = TargetId;
                insertLog.transaction_name = "CariHareketDeleteTransaction";
                TransactionLogs.Add(insertLog);
            }

          
         }

    }
}
