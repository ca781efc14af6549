/*
 * Deletes a sales invoice, found by its id or by its transaction number, and undoes its side
 * effects. It first turns a transaction number into an id when needed. For a sub-request it also
 * loads the invoice's log rows. It then reads the invoice lines and, inside one database
 * transaction, reverses the campaign usage and kofre stock they recorded before the delete
 * procedure runs. GenerateLogObject later builds a user-log entry from the rows loaded earlier, so
 * that entry exists only for sub-requests.
 */
using RALSAREL.Common.Constants.Enums;
using System;
using System.Collections.Generic;
using System.Linq;
using RALSAREL.Business.Transactions.Logs;
using RALSAREL.Business.Transactions.Ticari.Satis.Kofre;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Ticari.Fatura;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects;
using RALSAREL.Common.Objects.Authentication;
using RALSAREL.Common.Objects.Commercial.Bill;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Common.StaticData;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Data.DBExecuter.Interfaces;
using RALSAREL.Data;
using RALSAREL.Business.Transactions.Ticari.Satis;

namespace RALSAREL.Business.Transactions.Ticari.Satis
{
    /// <summary>
    /// Instances hold per-call state in _targetId, _preLogFatura and FaturaIslemNo, and
    /// GenerateLogObject reads that state after ExecuteTransaction.
    /// </summary>
    public class SatisFaturaDeleteTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// Copied from request.islemNo and passed to NotifyDelete. It stays null or empty when the
        /// caller deletes by id alone.
        /// </summary>
        public string FaturaIslemNo { get; private set; } = string.Empty;

        /// <summary>
        /// Parameter names for the stored procedures called below; IslemNo is used by the id
        /// lookup, FaturaId and UserId by the delete.
        /// </summary>
        private const string IslemNo = "_islem_no";
        private const string FaturaId = "_fatura_id";
        private const string UserId = "_user_id";
        /// <summary>
        /// Filled only when the request is a sub-request and the log lookup succeeds;
        /// GenerateLogObject writes no log while it is null.
        /// </summary>
        private List<ralsarel_view_satis_fatura_log> _preLogFatura;

        /// <summary>
        /// Invoice id after any lookup by transaction number, recorded as target_id in the user
        /// log.
        /// </summary>
        private int _targetId;

        public override AuthenticationFunctionType FunctionType { get { return AuthenticationFunctionType.SATIS; } }
        public override AuthenticationOperationType OperationType { get { return AuthenticationOperationType.DELETE; } }

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest requestMessage = null)
        {
            var request = requestMessage as SatisFaturaDeleteRequest;
            var response = new SatisFaturaDeleteResponse();

            if (request != null)
            {
                // One executer serves the id lookup, the reversals and the delete, so the
                // reversals and the delete share the transaction begun later.
                var iDataExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);

                // A transaction number is used only when no id was given; an id of 0 with no
                // number goes on as 0.
                if (request.faturaId == 0 && (!string.IsNullOrEmpty(request.islemNo)))
                {
                    var parameterBag = new ParameterBag();
                    int faturaId;
                    parameterBag.AddNewParameter(IslemNo, request.islemNo);
                    if (iDataExecuter != null)
                    {

                        // Runs before BeginTransaction, so this lookup is not part of the delete's
                        // transaction.
                        var idResult = iDataExecuter.ExecuteSpReader("fun_satis_fatura_id_select_by_islem_no", parameterBag);
                        // No matching invoice ends the call here with IsTransactionSuccess false
                        // and nothing changed.
                        if (!idResult.HasValue)
                        {
                            response.IsTransactionSuccess = false;
                            return response;
                        }
                        // The id is the first column of the first row. If it does not parse,
                        // TryParse leaves faturaId at 0 and the delete goes on with id 0.
                        int.TryParse(idResult.FirstTable.Rows[0][0].ToString(), out faturaId);
                        request.faturaId = faturaId;
                    }
                }

                _targetId = request.faturaId;

                // The log rows must be read before the delete removes the invoice they describe.
                if (request.IsSubRequest)
                {
                    var transaction = new UserLogSatisFaturaSelectByIdTransaction();
                    var messageRequest = new ObjectSelectByIdRequest
                    {
                        id = request.faturaId
                    };
                    var messageResponse = transaction.ExecuteTransaction(messageRequest) as ObjectSelectAllResponse;
                    if (messageResponse != null && messageResponse.IsTransactionSuccess)
                    {
                        // A failed or empty lookup leaves _preLogFatura null, which turns off the
                        // log entry.
                        _preLogFatura = (messageResponse.SelectedAllItem as ralsarel_view_satis_fatura_log[]).ToList();
                    }
                }

                try
                {
                    var iParameterBag = new ParameterBag();
                    FaturaIslemNo = request.islemNo;

                    // The lines are read before BeginTransaction, through a separate transaction
                    // object, so they show the invoice as it stood before any reversal.
                    var satisFaturaKalemTransaction = new SatisFaturaKalemSelectByFaturaIdTransaction();
                    var messageRequest = new SatisFaturaKalemGetByFaturaIdRequest
                    {
                        Header = request.Header,
                        SatisFaturaId = request.faturaId
                    };
                    var messageResponse =
                       satisFaturaKalemTransaction.ExecuteTransaction(messageRequest) as
                           SatisFaturaKalemGetByFaturaIdResponse;

                    var kofsreUrunList = new List<KofreUrun>();
                    // With a null executer no transaction is begun, and the campaign and delete
                    // steps below are skipped.
                    iDataExecuter?.BeginTransaction();

                    if (messageResponse != null && messageResponse.SatisFaturaKalemler != null)
                    {
                        foreach (var item in messageResponse.SatisFaturaKalemler)
                        {
                            // Each kofre line adds one entry holding its kofre id, product id and
                            // given quantity. They are collected first and sent to the stock
                            // update in one call.
                            if (item.SatisKalemBilgi.kofre)
                            {
                                var kofreUrun = new KofreUrun();
                                kofreUrun.kofreId = item.SatisKalemBilgi.kofre_id;
                                kofreUrun.urunId = item.SatisKalemBilgi.urun_id;
                                kofreUrun.adet = item.SatisKalemBilgi.verilen_adet;
                                kofsreUrunList.Add(kofreUrun);
                            }
                            if (item.SatisKalemBilgi.kampanya)
                            {
                                var kampTrans = new ParameterBag();
                                kampTrans.AddNewParameter("_kampanya_id", item.SatisKalemBilgi.kampanya_id);
                                // Usage count and amount are negated to undo the campaign use. A
                                // line that applied a campaign to 3 units for 30.00 sends -3 and
                                // -30.00.
                                kampTrans.AddNewParameter("_urun_adet", item.SatisKalemBilgi.kampanya_uygulama_adet * (-1));
                                kampTrans.AddNewParameter("_urun_tutar", item.SatisKalemBilgi.kampanya_uygulama_tutar * (-1));
                                if (iDataExecuter != null)
                                {
                                    iDataExecuter.ExecuteSpNonReader("fun_kampanya_mevcut_ekle", kampTrans);
                                }
                            }
                        }
                    }

                    if (kofsreUrunList.Count > 0)
                    {
                        // The open executer is handed over so this stock update runs inside the
                        // same transaction as the delete.
                        var stkRequest = new KofreUpdateStokTransaction();
                        KofreStokUpdateRequest stkMessage = new KofreStokUpdateRequest()
                        {
                            Header = request.Header,
                            kofreUrunList = kofsreUrunList,
                            updateTipi = 2,
                            OpenCommandExecuter = iDataExecuter
                        };
                        stkRequest.ExecuteTransaction(stkMessage);
                    }

                    iParameterBag.AddNewParameter(FaturaId, request.faturaId);
                    iParameterBag.AddNewParameter(UserId, request.Header.User.UserId);
                    if (iDataExecuter != null)
                    {
                        // Runs last so campaign and stock reversals still see the invoice lines. They
                        // run in one transaction with it, so a failure here, caught below, undoes
                        // them too.
                        iDataExecuter.ExecuteSpReader("fun_satis_fatura_delete_sequential", iParameterBag);
                        // Commit happens only after the delete procedure returns, so an exception
                        // anywhere above leaves everything uncommitted.
                        iDataExecuter.CommitTransaction();
                        iDataExecuter.CloseConnection();
                    }

                    response.IsTransactionSuccess = true;
                    // Runs only after the try body has completed without an exception;
                    // FaturaIslemNo may be empty here when the invoice was deleted by id.
                    SatisFaturaDurumProvider.Instance.NotifyDelete(request.faturaId, FaturaIslemNo);
                }
                catch (Exception e)
                {
                    // The log text joins the inner exception and the message, and the error text
                    // given back to the caller comes from the exception's HelpLink.
                    SystemHelpers.SaveLogs(e.InnerException + " ---\\n " + e.Message, "Satis_Fatura_Delete");
                    // Closing the connection rolls back the reversals that were not committed.
                    iDataExecuter?.CloseConnection();
                    response.ErrorMessageText = e.HelpLink;
                    response.IsTransactionSuccess = false;
                }
            }
            return response;
        }

        private string _logAciklama = string.Empty;
        protected override void GenerateLogObject()
        {
            // Header fields come from the first log row. Each payment amount comes from the first
            // row carrying that odeme_tipi, 1 cash, 2 card, 4 note, 3 cheque, and is added in that
            // order.
            if (_preLogFatura != null)
            {
                string fatTipi = "";
                // Any islem_tipi other than 1 or 4 leaves the type label empty, so the text starts
                // with " No:".
                if (_preLogFatura[0].islem_tipi == 1)
                {
                    fatTipi = "Perakende Satış";
                }
                else if (_preLogFatura[0].islem_tipi == 4)
                {
                    fatTipi = "Reçeteli Satış";
                }
                // For a type 1 invoice with cash and card rows this yields "Perakende Satış No:
                // <id> Nakit :<amount> K.Kartı :<amount>". Types that have no row add nothing.
                _logAciklama = fatTipi + " No: " + _preLogFatura[0].id + (_preLogFatura.FirstOrDefault(x => x.odeme_tipi == 1) != null ? " Nakit :" + ConvertHelper.DecimalToStr(_preLogFatura.FirstOrDefault(x => x.odeme_tipi == 1).tutar) : "")
                + (_preLogFatura.FirstOrDefault(x => x.odeme_tipi == 2) != null ? " K.Kartı :" + ConvertHelper.DecimalToStr(_preLogFatura.FirstOrDefault(x => x.odeme_tipi == 2).tutar) : "")
                + (_preLogFatura.FirstOrDefault(x => x.odeme_tipi == 4) != null ? " Senet :" + ConvertHelper.DecimalToStr(_preLogFatura.FirstOrDefault(x => x.odeme_tipi == 4).tutar) : "")
                + (_preLogFatura.FirstOrDefault(x => x.odeme_tipi == 3) != null ? " Çek :" + ConvertHelper.DecimalToStr(_preLogFatura.FirstOrDefault(x => x.odeme_tipi == 3).tutar) : "");

                // A new list replaces any earlier TransactionLogs, so each call holds a single
                // delete entry.
                TransactionLogs = new List<ralsarel_tbl_user_log>();
                var instLog = new ralsarel_tbl_user_log
                {
                    aciklama = _logAciklama,
                    log_date = DateTime.Now,
                    log_time = DateTime.Now,
                    obj_name = _preLogFatura[0].carikisaadi != null ? _preLogFatura[0].carikisaadi : "",
                    obj_price = _preLogFatura[0].toplam_brut_fiyat,
                    other = (_preLogFatura[0].medulali) ? "Medula Reçete" : "",
                    operation_type = (int)ProjectEnums.LogIslemTipleri.SatisSilme,
                    target_id = _targetId,
                    transaction_name = nameof(SatisFaturaDeleteTransaction)
                };
                TransactionLogs.Add(instLog);
            }
        }
    }
}
