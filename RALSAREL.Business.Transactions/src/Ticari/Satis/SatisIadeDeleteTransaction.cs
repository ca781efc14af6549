/*
 * Deletes a sales return invoice through a database function and prepares a user log entry for it.
 * ExecuteTransaction first gathers the log data and stores it in fields: the original sales
 * invoice id from the return row, and the barcodes of the returned products via the return line
 * listing transaction and the product selector. It then runs the delete function and passes back
 * the QR code rows it returns. GenerateLogObject reads those fields, so it produces log text only
 * after ExecuteTransaction has run on the same instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Ticari.Fatura;
using RALSAREL.Common.BusinessMessages.Ticari.Satis;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Common.Objects.Logs;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;

namespace RALSAREL.Business.Transactions.Ticari.Satis
{
    public class SatisIadeDeleteTransaction : BaseBusinessTransaction
    {
        private static readonly RalsarelLogger Log = RalsarelLogger.GetLogger(System.Reflection.MethodBase.GetCurrentMethod()?.DeclaringType);
        private SatisIadeDeleteRequest _logItem;
        private int _satisFaturaId;
        private List<string> _iadeUrunBarkodlar;

        public override AuthenticationFunctionType FunctionType => AuthenticationFunctionType.FATURALAR;
        public override AuthenticationOperationType OperationType => AuthenticationOperationType.SILME;

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var request = RequestMessage as SatisIadeDeleteRequest;
            var response = new SatisIadeDeleteResponse();
            var _iExecuter = request.OpenCommandExecuter ??
                             RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);
            // The request is kept so that GenerateLogObject can later read the return id and know
            // a deletion was attempted.
            _logItem = request;

            // Log data is gathered in its own try block. A failure here only leaves the log text
            // incomplete and does not stop the delete that follows.
            try
            {
                // Reads the return invoice row on a freshly built executer, not the caller's.
                // Rows[0] throws when no row matches, which lands in the catch and leaves
                // _satisFaturaId at 0.
                var iadeFatura = MappingHelper.MapSingleObject<RALSAREL.Common.Objects.DataBaseTypes.ralsarel_tbl_satis_iade_fatura>(
                    RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true).ExecuteReaderCommand($"select * from ralsarel_tbl_satis_iade_fatura where id = {_logItem.satisIadeId} limit 1", false).FirstTable
                        .Rows[0]);

                _satisFaturaId = iadeFatura.satis_fatura_id;

                // Lists the return's lines through another transaction, passing the return id as
                // FaturaId. Each line's urun_id is then resolved to a product so its barcode can
                // go into the log.
                var serviceResponse = new SatisIadeFaturaKalemListelemeTransaction().ExecuteTransaction(new SatisIadeFaturaKalemListelemeRequest { FaturaId = request.satisIadeId }) as SatisIadeFaturaKalemListelemeResponse;


                List<ralsarel_tbl_satis_iade_fatura_kalem> iadeKalemler = serviceResponse.SatisIadeKalemList;

                var urunlerIade = RALSAREL.Common.StaticData.CariSelect.UrunlerSelector.UrunListByIdList(iadeKalemler.Select(x => x.urun_id).ToList(), null);
                _iadeUrunBarkodlar = urunlerIade.Select(x => x.urun_barkod).ToList();
            }
            catch (Exception ex)
            {
                Log.Error("Kullanıcı logu oluşturulurken hata oluştu.", ex);
            }

            try
            {
                var paramBag = new ParameterBag();
                paramBag.AddNewParameter("_satis_fatura_iade_id", request.satisIadeId);

                // The deletion runs through the caller's executer when one was supplied, so it
                // shares that executer with the caller's other steps. The rows that come back are
                // mapped as QR code records.
                var result = _iExecuter.ExecuteSpReader("fun_satis_iade_fatura_delete_sequential", paramBag);
                if (result.HasValue)
                {
                    List<RALSAREL.Common.Objects.DataBaseTypes.ralsarel_tbl_qr_kod> satisIadeKarekodDetayList =
                        MappingHelper.MapMultipleObject<RALSAREL.Common.Objects.DataBaseTypes.ralsarel_tbl_qr_kod>(result.FirstTable);

                    response.satisKarekodListe = satisIadeKarekodDetayList;
                }

                response.IsTransactionSuccess = true;
            }
            catch (Exception ex)
            {
                Log.Error("Satış iade silme işleminde hata oluştu.", ex);
                response.IsTransactionSuccess = false;
                // Unlike the check transaction, a failure here also carries the exception message
                // back to the caller and flags that an error message is present.
                response.ErrorMessageText = ex.Message;
                response.HasErrorMessage = true;
            }


            return response;
        }

        protected override void GenerateLogObject()
        {
            // Without a prior ExecuteTransaction there is no request to describe, so no log list
            // is created at all.
            if (_logItem == null) return;

            TransactionLogs = new List<ralsarel_tbl_user_log>();

            // The description combines the sales invoice id with the barcodes joined by commas.
            // For example, id 42 with barcodes A and B gives "Satış No: 42, Ürün Barkodlar: A, B".
            // If gathering the barcodes failed, the null list is replaced by an empty one, so the
            // text ends right after the label.
            var log = new ralsarel_tbl_user_log
            {
                other = "Satış İade Silme İşlemi",
                aciklama = $"Satış No: {_satisFaturaId}, Ürün Barkodlar: {string.Join(", ", _iadeUrunBarkodlar ?? new List<string>())}",
                log_date = DateTime.Now,
                log_time = DateTime.Now,
                operation_type = (int)AuthenticationOperationType.SILME,
                target_id = _logItem.satisIadeId,
                transaction_name = nameof(SatisIadeDeleteTransaction),
            };

            TransactionLogs.Add(log);
        }
    }
}
