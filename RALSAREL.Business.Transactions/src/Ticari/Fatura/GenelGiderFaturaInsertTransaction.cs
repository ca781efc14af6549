/*
 * Saves a general-expense invoice header and its line items inside one database transaction. It
 * then records a matching current-account movement and, on request, a calendar reminder through
 * other transactions that are handed the same open executer. The header insert returns the new
 * invoice id, which is stamped onto every item, the movement and the reminder so they all point
 * back to it. Each sub-result is folded into one flag, and the work is committed only when that
 * flag is still true; a missing result, a zero id or an exception rolls everything back. A request
 * with an empty item list is refused before anything is written.
 */
using RALSAREL.Business.Transactions.BaseClasses.Objects;
using RALSAREL.Business.Transactions.Takvim;
using RALSAREL.Business.Transactions.Commercial.Current;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.BusinessMessages.Ticari.Fatura;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using RALSAREL.Data.DependencyController;
using System;
using System.Linq;

namespace RALSAREL.Business.Transactions.Ticari.Fatura
{
    /// <summary>
    /// Transaction declared under the general-expense invoice function with the add operation, as
    /// its two overrides below state.
    /// </summary>
    public class GenelGiderFaturaInsertTransaction : BaseBusinessTransaction
    {
        public override AuthenticationFunctionType FunctionType
        {
            get
            {
                return AuthenticationFunctionType.XFN_GENEL_GIDER_FATURA;
            }


        }
        public override AuthenticationOperationType OperationType
        {
            get
            {
                return AuthenticationOperationType.XOP_ADD;
            }
        }
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest requestMessage = null)
        {
            GenelGiderFaturaInsertRequest request = requestMessage as GenelGiderFaturaInsertRequest;
            GenelGiderFaturaInsertResponse response = new GenelGiderFaturaInsertResponse();
            // One executer carries the whole transaction; passing it to the sub-transactions below
            // keeps their writes inside the same commit or rollback.
            ICommandExecuter commandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);
            commandExecuter.BeginTransaction();
            try
            {
                if (request != null)
                {
                    // An empty item list gets the error text in the else branch and nothing is
                    // written; if the list itself is null, Any throws and the outer catch logs it
                    // and rolls back.
                    if (request.ggFatura.ggFaturaKalemler.Any())
                    {

                        // Starts true and is ANDed with each sub-transaction's success, so a
                        // single false result is enough to roll back the whole invoice.
                        bool transResult = true;
                        // Insert parameters are built straight from the header object's fields.
                        ParameterBag parameters = RALSAREL.Common.Helpers.ParameterHelper.InsertParametersBuilder.Build<ralsarel_tbl_genel_gider_fatura>(request.ggFatura.ggFaturaBilgi);
                        ResultBag resultBag = commandExecuter.ExecuteSpReader("fun_genel_gider_fatura_insert", parameters);
                        if (resultBag.HasValue)
                        {
                            // The first cell of the first row holds the new invoice id, so a cell
                            // of "42" gives id 42; if the cell does not parse as an integer,
                            // ggFaturaId stays 0 and the branch below rolls back.
                            int.TryParse(resultBag.FirstTable.Rows[0][0].ToString(), out int ggFaturaId);

                            // The id goes on the response before the remaining steps, so the
                            // caller sees it even when a later step rolls the transaction back.
                            response.ggFaturaId = ggFaturaId;

                            if (ggFaturaId != 0)
                            {
                                try
                                {
                                    foreach (ralsarel_tbl_genel_gider_fatura_kalemler item in request.ggFatura.ggFaturaKalemler)
                                    {
                                        // Each item gets the new header id before its parameters
                                        // are built, so with id 42 every inserted item row carries
                                        // gg_fatura_id 42.
                                        item.gg_fatura_id = ggFaturaId;
                                        parameters = RALSAREL.Common.Helpers.ParameterHelper.InsertParametersBuilder.Build<ralsarel_tbl_genel_gider_fatura_kalemler>(item);
                                        resultBag = commandExecuter.ExecuteSpReader("fun_genel_gider_fatura_kalem_insert", parameters);
                                        if (resultBag.HasValue)
                                        {
                                            int.TryParse(resultBag.FirstTable.Rows[0][0].ToString(), out int faturaKalemId);
                                        }
                                    }

                                    // The movement credits the current account with the invoice
                                    // total, dated on the invoice date with the current time as
                                    // processing time; islem_id ties it to the invoice id, which
                                    // is the link the update transaction uses to find it again.
                                    var hareket = new ralsarel_tbl_cari_hareket_v2
                                    {
                                        cari_id = request.ggFatura.ggFaturaBilgi.cari_id,
                                        alacak = request.ggFatura.ggFaturaBilgi.toplam_tutar,
                                        tarih = request.ggFatura.ggFaturaBilgi.fatura_tarihi,
                                        islem_tarihi = DateTime.Now,
                                        aciklama = request.ggFatura.ggFaturaBilgi.aciklama,
                                        islem_tipi = -2,
                                        islem_id = ggFaturaId
                                    };

                                    // Handing over the open executer puts the movement insert
                                    // inside this transaction.
                                    ObjectInsertRequest hareketInsertRequest = new ObjectInsertRequest
                                    {
                                        InsertItem = hareket,
                                        OpenCommandExecuter = commandExecuter
                                    };

                                    // If the result is not an ObjectInsertResponse the cast gives
                                    // null and the flag is left unchanged.
                                    ObjectInsertResponse hareketInsertResponse = new CariHareketInsertTransaction().ExecuteTransaction(hareketInsertRequest) as ObjectInsertResponse;

                                    if (hareketInsertResponse != null)
                                    {
                                        transResult &= hareketInsertResponse.IsTransactionSuccess;
                                    }

                                    // A reminder is added only when HatirlatmaEkle is set and
                                    // true; null and false both skip it.
                                    if (request.HatirlatmaEkle.HasValue)
                                    {
                                        if (request.HatirlatmaEkle.Value == true)
                                        {
                                            // Subject and body are built from the invoice
                                            // description and total; a missing start or end date
                                            // falls back to DateTime.MinValue or
                                            // DateTime.MaxValue, and id and islem_tipi repeat the
                                            // values used for the movement.
                                            var randevu = new ralsarel_tbl_takvim_appointment()
                                            {
                                                subject = "Genel Gider Faturası--" + request.ggFatura.ggFaturaBilgi.aciklama,
                                                body = request.ggFatura.ggFaturaBilgi.aciklama + " adlı genel gider faturası" +
                                                          "\nTutar: " + request.ggFatura.ggFaturaBilgi.toplam_tutar,
                                                start_date = request.HatirlatmaBaslangic ?? DateTime.MinValue,
                                                end_date = request.HatirlatmaBitis ?? DateTime.MaxValue,
                                                cek_senet_uyarisi = false,
                                                id = ggFaturaId,
                                                islem_tipi = -2
                                            };
                                            ObjectInsertResponse randevuResponse = new TakvimInsertTransaction().ExecuteTransaction(new ObjectInsertRequest
                                            {
                                                InsertItem = randevu,
                                                OpenCommandExecuter = commandExecuter
                                            }) as ObjectInsertResponse;
                                            if (randevuResponse != null)
                                            {
                                                transResult &= randevuResponse.IsTransactionSuccess;
                                            }
                                        }
                                    }

                                    // Commits only when the movement and, if one was added, the
                                    // reminder both reported success.
                                    if (transResult)
                                    {
                                        commandExecuter.CommitTransaction();
                                        response.IsTransactionSuccess = true;
                                    }
                                    else
                                    {
                                        commandExecuter.RollBackTransaction();
                                    }
                                }
                                catch (Exception exce)
                                {
                                    // An exception in the item, movement or reminder steps is
                                    // logged and undoes the header insert as well;
                                    // response.ggFaturaId still holds the id set above.
                                    SystemHelpers.SaveExceptionLog(exce);
                                    commandExecuter.RollBackTransaction();

                                }
                            }
                            else
                                commandExecuter.RollBackTransaction();
                        }
                        else
                            commandExecuter.RollBackTransaction();
                    }
                    else
                    {
                        response.IsTransactionSuccess = false;
                        response.ErrorMessageText = "Fatura kaydı için fatura kalemlerinin girilmesi gerekmektedir.";
                    }
                }
            }
            catch (Exception exce)
            {
                // Catches failures from the header insert and the item-list check, logs them and
                // rolls back.
                SystemHelpers.SaveExceptionLog(exce);
                commandExecuter.RollBackTransaction();
            }

            return response;
        }

    }
}
