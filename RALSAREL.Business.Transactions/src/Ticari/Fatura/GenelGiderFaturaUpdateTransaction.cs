/*
 * Updates a general-expense invoice in one database transaction: it rewrites the header, reloads
 * the stored items through GenelGiderFaturaSelectByIdTransaction and reconciles them against the
 * request's items by gg_fatura_kalem_id. Items found in the stored list are updated, the rest are
 * inserted under the invoice id, and stored items not updated in this call are deleted. It then
 * finds the current-account movement linked to the invoice, sets its credit to the new total and
 * saves it through CariHareketUpdateTransaction on the same executer, and may add a calendar
 * reminder. Every sub-result is ANDed into transResult, and the work is committed only when it is
 * still true.
 */
using RALSAREL.Business.Transactions.BaseClasses.Objects;
using RALSAREL.Business.Transactions.Takvim;
using RALSAREL.Business.Transactions.Commercial.Current;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Current;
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
using System.Collections.Generic;
using System.Linq;

namespace RALSAREL.Business.Transactions.Ticari.Fatura
{
    public class GenelGiderFaturaUpdateTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// Parameter name for the item delete function.
        /// </summary>
        private const string GgFaturaKalemId = "_gg_fatura_kalem_id";
        /// <summary>
        /// Same function as the insert transaction, paired here with the edit operation.
        /// </summary>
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
                return AuthenticationOperationType.XOP_EDIT;
            }
        }

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest requestMessage = null)
        {
            GenelGiderFaturaUpdateRequest cRequest = requestMessage as GenelGiderFaturaUpdateRequest;
            GenelGiderFaturaUpdateResponse response = new GenelGiderFaturaUpdateResponse();
            ICommandExecuter commandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);
            commandExecuter.BeginTransaction();
            // Declared outside the try so every step below, including the sub-transactions, feeds
            // the single commit-or-rollback decision.
            bool transResult = true;
            try
            {
                if (cRequest != null)
                {
                    // The header parameters come from the same insert builder, fed the request
                    // header including its gg_fatura_id, and are sent to the update function.
                    ParameterBag parameters = RALSAREL.Common.Helpers.ParameterHelper.InsertParametersBuilder.Build<ralsarel_tbl_genel_gider_fatura>(cRequest.ggFatura.ggFaturaBilgi);
                    ResultBag resultBag = commandExecuter.ExecuteSpReader("fun_genel_gider_fatura_update", parameters);
                    if (resultBag.HasValue)
                    {
                        try
                        {
                            GenelGiderFaturaSelectByIdTransaction selTransaction = new GenelGiderFaturaSelectByIdTransaction();
                            // The stored items are reloaded before any item is touched, so the
                            // diff below compares against the state before this call; this read is
                            // given no open executer, so it runs on a new one. Because the select
                            // reports success only when it finds items, an invoice with no stored
                            // items makes transResult false.
                            GenelGiderFaturaSelectByIdResponse selResponse = selTransaction.ExecuteTransaction(new GenelGiderFaturaSelectByIdRequest() { Header = new RALSAREL.Common.BusinessMessages.BusinessRequestHeader(), ggFaturaId = cRequest.ggFatura.ggFaturaBilgi.gg_fatura_id }) as GenelGiderFaturaSelectByIdResponse;
                            transResult &= selResponse.IsTransactionSuccess;
                            // Collects the ids of stored items updated in this call; any stored id
                            // missing from it at the end is deleted.
                            List<int> secilenKalemIdList = new List<int>();
                            foreach (var kalem in cRequest.ggFatura.ggFaturaKalemler)
                            {
                                if (selResponse != null)
                                {
                                    // For example, stored ids 5, 6, 7 and request ids 5, 7, 0
                                    // update 5 and 7, insert the item with id 0 and delete 6.
                                    var existBagKalem = GetExistKalem(kalem, selResponse.ggFatura.ggFaturaKalemler);
                                    if (existBagKalem != null)
                                    {
                                        parameters = RALSAREL.Common.Helpers.ParameterHelper.InsertParametersBuilder.Build<ralsarel_tbl_genel_gider_fatura_kalemler>(kalem);
                                        resultBag = commandExecuter.ExecuteSpReader("fun_genel_gider_fatura_kalem_update", parameters);
                                        if (resultBag.HasValue)
                                        {
                                            // An id is recorded only when its update returned a
                                            // result; otherwise transResult turns false and the
                                            // whole call rolls back.
                                            secilenKalemIdList.Add(kalem.gg_fatura_kalem_id);
                                        }
                                        else
                                            transResult = false;
                                    }
                                    else
                                    {
                                        // New items are tied to this invoice before their
                                        // parameters are built, as in the insert transaction.
                                        kalem.gg_fatura_id = cRequest.ggFatura.ggFaturaBilgi.gg_fatura_id;
                                        parameters = RALSAREL.Common.Helpers.ParameterHelper.InsertParametersBuilder.Build<ralsarel_tbl_genel_gider_fatura_kalemler>(kalem);
                                        if (!commandExecuter.ExecuteSpReader("fun_genel_gider_fatura_kalem_insert", parameters).HasValue)
                                        {
                                            transResult = false;
                                        }
                                    }
                                }

                            }

                            if (selResponse != null)
                            {
                                // Deletion runs after all updates and inserts and compares against
                                // the reloaded list, so items inserted in this call are not in it
                                // and are kept.
                                foreach (var eskiKalem in selResponse.ggFatura.ggFaturaKalemler)
                                {
                                    if (!secilenKalemIdList.Contains(eskiKalem.gg_fatura_kalem_id))
                                    {
                                        ParameterBag parameters2 = new ParameterBag();
                                        parameters2.AddNewParameter(GgFaturaKalemId, eskiKalem.gg_fatura_kalem_id, false);
                                        commandExecuter.ExecuteSpReader("fun_gg_fatura_kalem_delete", parameters2);
                                    }
                                }
                            }

                            // Loads every movement of the invoice's current account; this read is
                            // also given no open executer.
                            CariHareketSelectByCurrentIdTransaction hareketSelectTransaction = new CariHareketSelectByCurrentIdTransaction();
                            ObjectSelectByCurrentIdRequest hareketSelectRequest = new ObjectSelectByCurrentIdRequest();
                            hareketSelectRequest.currentId = cRequest.ggFatura.ggFaturaBilgi.cari_id;
                            ObjectSelectByCurrentIdResponse hareketSelectResponse = hareketSelectTransaction.ExecuteTransaction(hareketSelectRequest) as ObjectSelectByCurrentIdResponse;
                            transResult &= hareketSelectResponse.IsTransactionSuccess;

                            // Picks the first movement whose islem_id is the invoice id and whose
                            // odeme_tipi is 0; if none matches, hareket is null, the next line
                            // throws and the inner catch rolls back.
                            ralsarel_tbl_cari_hareket_v2 hareket = hareketSelectResponse?.SelectedByCurrentIdItems?
                                .Cast<ralsarel_tbl_cari_hareket_v2>()
                                .ToList()?.Where(x => x.islem_id == cRequest.ggFatura.ggFaturaBilgi.gg_fatura_id && x.odeme_tipi == 0).FirstOrDefault();

                            // Only the credit amount changes; the date, description and other
                            // fields of the movement stay as stored.
                            hareket.alacak = cRequest.ggFatura.ggFaturaBilgi.toplam_tutar;


                            CariHareketUpdateTransaction hareketUpdateTransaction = new CariHareketUpdateTransaction();
                            ObjectUpdateRequest hareketUpdateRequest = new ObjectUpdateRequest();
                            hareketUpdateRequest.UpdateItem = hareket;
                            // The open executer is passed to this update, so it is part of this
                            // transaction.
                            hareketUpdateRequest.OpenCommandExecuter = commandExecuter;
                            BaseBusinessResponse hareketUpdateResponse = hareketUpdateTransaction.ExecuteTransaction(hareketUpdateRequest);
                            transResult &= hareketUpdateResponse.IsTransactionSuccess;

                            // When HatirlatmaEkle is true a new reminder is inserted on every
                            // update, built the same way as in the insert transaction.
                            if (cRequest.HatirlatmaEkle.HasValue)
                            {
                                if (cRequest.HatirlatmaEkle.Value == true)
                                {
                                    var randevu = new ralsarel_tbl_takvim_appointment()
                                    {
                                        subject = "Genel Gider Faturası--" + cRequest.ggFatura.ggFaturaBilgi.aciklama,
                                        body = cRequest.ggFatura.ggFaturaBilgi.aciklama + " adlı genel gider faturası" +
                                               "\nTutar: " + cRequest.ggFatura.ggFaturaBilgi.toplam_tutar,
                                        start_date = cRequest.HatirlatmaBaslangic ?? DateTime.MinValue,
                                        end_date = cRequest.HatirlatmaBitis ?? DateTime.MaxValue,
                                        cek_senet_uyarisi = false,
                                        id = cRequest.ggFatura.ggFaturaBilgi.gg_fatura_id,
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

                            // This commits only when transResult holds; failures of the sub-steps
                            // are rolled back here.
                            if (transResult)
                            {
                                // IsSucceed is set alongside IsTransactionSuccess only on this
                                // path.
                                response.IsTransactionSuccess = true;
                                response.IsSucceed = true;
                                commandExecuter.CommitTransaction();
                            }
                            else
                            {
                                response.IsTransactionSuccess = false;
                                commandExecuter.RollBackTransaction();
                            }
                        }
                        catch (Exception exx)
                        {
                            // Exceptions from the reconciliation, movement or reminder steps end
                            // here and roll back without being logged.
                            response.IsTransactionSuccess = false;
                            commandExecuter.RollBackTransaction();
                        }
                    }
                    else
                    {
                        // The header update returned nothing, so no item is touched.
                        response.IsTransactionSuccess = false;
                        commandExecuter.RollBackTransaction();
                    }
                }
            }
            catch
            {
                // Exceptions raised before the inner try, such as from the header update, also
                // roll back.
                response.IsTransactionSuccess = false;
                commandExecuter.RollBackTransaction();
            }
            return response;
        }

        /// <summary>
        /// Linear search returning the stored item with the same gg_fatura_kalem_id, or null when
        /// none matches; a null stored array makes the foreach throw.
        /// </summary>
        private ralsarel_tbl_genel_gider_fatura_kalemler GetExistKalem(ralsarel_tbl_genel_gider_fatura_kalemler kalem, ralsarel_tbl_genel_gider_fatura_kalemler[] exKalemArr)
        {
            foreach (var exKalem in exKalemArr)
            {
                if (exKalem.gg_fatura_kalem_id == kalem.gg_fatura_kalem_id)
                {
                    return exKalem;
                }
            }

            return null;
        }
    }

}
