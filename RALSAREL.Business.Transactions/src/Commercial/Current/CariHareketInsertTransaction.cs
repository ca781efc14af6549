/*
 * Inserts one or more ralsarel_tbl_cari_hareket_v2 rows with a single command built by
 * CommandBuilderHelper, writes the ids the database returns back into the objects, and keeps the
 * last id in TargetId. GenerateLogObject then reads that row back through
 * UserLogCariHareketSelectByIdTransaction and builds one user log entry from it, so it must run
 * after ExecuteTransaction on the same instance.
 */
using RALSAREL.Common.Constants.Enums;
using System;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using RALSAREL.Business.Transactions;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data.DBExecuter.Interfaces;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Business.Transactions.Logs;
using RALSAREL.Common.BusinessMessages.Raporlar;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Helpers.CodeBuilders;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data;

namespace RALSAREL.Business.Transactions.Commercial.Current
{
    public class CariHareketInsertTransaction : BaseBusinessTransaction
    {
        public override AuthenticationFunctionType FunctionType => AuthenticationFunctionType.CariHareketIslemleri;
        public override AuthenticationOperationType OperationType => AuthenticationOperationType.Insert;
        /// <summary>
        /// State shared by the two methods: the id of the last inserted row, so inserting rows that
        /// get ids 10, 11 and 12 leaves 12 and only that row is logged.
        /// </summary>
        private int TargetId;
        private ralsarel_view_cari_hareket_log preLogHareket = null;
        

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var TransactionRequestMessage = RequestMessage as ObjectInsertRequest;
            var TransactionResponseMessage = new ObjectInsertResponse();

            List<ralsarel_tbl_cari_hareket_v2> InsertList = new List<ralsarel_tbl_cari_hareket_v2>();

            // InsertItem may be a single row or a List of rows; any other type, or null, fails
            // before the try block and throws to the caller.
            if (TransactionRequestMessage.InsertItem is ralsarel_tbl_cari_hareket_v2)
            {
                InsertList.Add(TransactionRequestMessage.InsertItem as ralsarel_tbl_cari_hareket_v2);
            }
            else
            {
                InsertList.AddRange((List<ralsarel_tbl_cari_hareket_v2>) TransactionRequestMessage.InsertItem);
            }

            ICommandExecuter CurrentExecuter;
            // An executer already opened by the caller is reused when the request carries one, so
            // this insert runs on the caller's executer; otherwise a new one is built.
            CurrentExecuter = RequestMessage.OpenCommandExecuter ?? RALSAREL.Data.DependencyController.Build.GetCommandExecuter();

            try
            {
                String InsertString = CommandBuilderHelper.GetCariHareketInsertCommand(InsertList);

                Data.DBExecuter.DBBases.ResultBag CurrentResult = CurrentExecuter.ExecuteReaderCommand(InsertString, false);

                TransactionResponseMessage.IsTransactionSuccess = true;
                // InsertedItem refers to the same list, so the ids written below are visible
                // through the response.
                TransactionResponseMessage.InsertedItem = InsertList;

                if (CurrentResult.HasValue)
                {
                    // Row i of the first result table is taken as the id of InsertList[i], so the
                    // command must return one id row per item, in insert order.
                    for (int i = 0; i < InsertList.Count; i++)
                    {
                        InsertList[i].id = Convert.ToInt32(CurrentResult.FirstTable.Rows[i][0]);
                        TargetId = InsertList[i].id;
                    }
                    TransactionResponseMessage.IsTransactionSuccess = true;
                }
            }
            catch (Exception exc)
            {
                // Errors from building or running the command are swallowed and reported only
                // through the flag, leaving TargetId unchanged.
                TransactionResponseMessage.IsTransactionSuccess = false;
                
            }

            return TransactionResponseMessage;
        }

        protected override void GenerateLogObject()
        {
            UserLogCariHareketSelectByIdTransaction userLogCariHareketSelect=new UserLogCariHareketSelectByIdTransaction();
            var selectRequest=new ObjectSelectByIdRequest();
            selectRequest.id = TargetId;
            var selectResponse  = userLogCariHareketSelect.ExecuteTransaction(selectRequest) as ObjectSelectByIdResponse;
            // The log is built only when the read-back succeeds; otherwise TransactionLogs is left
            // as it was.
            if (selectResponse.IsTransactionSuccess)
            {
                preLogHareket = selectResponse.SelectedByIdItem as ralsarel_view_cari_hareket_log;
                // Example: islem_tipi 3, tutar -150 and odeme_tipi 1 give "Manuel " + " Ödeme :  "
                // + " Nakit : " + the text of 150; a zero or positive tutar takes the Tahsilat
                // branch, and an odeme_tipi outside 1 to 3 adds no payment part.
                var message = (preLogHareket.islem_tipi==3? "Manuel " :"") + (preLogHareket.tutar<0 ? " Ödeme :  " : "Tahsilat ")
                              +
                              (preLogHareket.odeme_tipi == 1 ? " Nakit : "
                              : preLogHareket.odeme_tipi == 2 ? "Kredi Kartı :"
                              : preLogHareket.odeme_tipi == 3 ? "Çek :" : "")
                              
                              + ConvertHelper.DecimalToStr(Math.Abs(preLogHareket.tutar));

                // A new list replaces any earlier logs, so each call yields exactly one entry for
                // TargetId.
                TransactionLogs = new List<ralsarel_tbl_user_log>();
                var log = new ralsarel_tbl_user_log
                {
                    aciklama = message,
                    log_date = DateTime.Now,
                    obj_price = preLogHareket.tutar,
                    log_time = DateTime.Now,
                    operation_type = (int)ProjectEnums.LogIslemTipleri.CariHareketEkleme,
                    obj_name = preLogHareket.carikisaadi!=null ? preLogHareket.carikisaadi :"",
                    target_id = TargetId,
                    transaction_name = nameof(CariHareketInsertTransaction),
                };
                TransactionLogs.Add(log);
            }
            
        }
    }
}
