/*
 * Deletes a genel gider invoice, its lines and, in one case, a linked sales invoice, all inside
 * one database transaction on a single command executer. The invoice is first loaded through
 * GenelGiderFaturaSelectByIdTransaction. If its cari_id is -2 and satis_fatura_id is positive,
 * that sales invoice is deleted through SatisFaturaDeleteTransaction. Each line is then deleted by
 * gg_fatura_kalem_id, and the header last. Any exception rolls back everything done through the
 * shared executer.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data.DBExecuter.DBHelpers;
using System;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.BusinessMessages.Ticari.Fatura;
using RALSAREL.Data;

namespace RALSAREL.Business.Transactions.Ticari.Fatura
{
    public class GenelGiderFaturaDeleteTransaction : BaseBusinessTransaction
    {
        #region Constants

        private const string GgFaturaKalemId = "_gg_fatura_kalem_id";
        private const string GgFaturaId = "_gg_fatura_id";

        #endregion

        public override AuthenticationFunctionType FunctionType
        {
            get
            {
                return AuthenticationFunctionType.GenelGiderFaturasi;
            }
        }

        public override AuthenticationOperationType OperationType
        {
            get
            {
                return AuthenticationOperationType.Silme;
            }
        }

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest requestMessage = null)
        {
            var request = requestMessage as GenelGiderFaturaDeleteRequest;
            var response = new GenelGiderFaturaDeleteResponse();

            var commandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
            // The transaction is begun before the load, so the load and every delete below share
            // it.
            commandExecuter.BeginTransaction();
            try
            {
                var selectTransaction = new GenelGiderFaturaSelectByIdTransaction();
                var selectRequest = new GenelGiderFaturaSelectByIdRequest()
                {
                    Header = new BusinessRequestHeader()
                };
                // When the request is not a GenelGiderFaturaDeleteRequest, nothing is deleted, yet
                // the empty transaction is committed and reported as successful.
                if (request != null)
                {
                    selectRequest.ggFaturaId = request.FaturaId;
                    // Passing the open executer lets the select, and below the sales delete, run
                    // inside this transaction instead of opening their own.
                    selectRequest.OpenCommandExecuter = commandExecuter;
                    var selectResponse = selectTransaction.ExecuteTransaction(selectRequest) as GenelGiderFaturaSelectByIdResponse;

                    // The linked sales invoice is deleted only for cari_id -2 with a
                    // satis_fatura_id above 0, and before any of this invoice's own rows. A failed
                    // or null response throws, which triggers the rollback.
                    if (selectResponse != null && selectResponse.ggFatura.ggFaturaBilgi.cari_id == -2 && selectResponse.ggFatura.ggFaturaBilgi.satis_fatura_id > 0)
                    {
                        var satisFaturaDeleteTransaction = new Satis.SatisFaturaDeleteTransaction();
                        var satisFaturaDeleteRequest = new RALSAREL.Common.BusinessMessages.Ticari.Fatura.SatisFaturaDeleteRequest()
                        {
                            Header = request.Header,
                            faturaId = selectResponse.ggFatura.ggFaturaBilgi.satis_fatura_id,
                            OpenCommandExecuter = commandExecuter
                        };
                        var satisFaturaDeleteResponse = satisFaturaDeleteTransaction.ExecuteTransaction(satisFaturaDeleteRequest);
                        if (satisFaturaDeleteResponse == null || !satisFaturaDeleteResponse.IsTransactionSuccess)
                        {
                            throw new Exception("Satış faturası silinemedi.");
                        }
                    }

                    #region Eğer genel gider faturasına ait kalem var ise sil.

                    // Lines are deleted one stored function call at a time, before the header row.
                    // A missing invoice or line list skips this step.
                    if (selectResponse?.ggFatura?.ggFaturaKalemler != null)
                    {
                        foreach (var kalem in selectResponse.ggFatura.ggFaturaKalemler)
                        {
                            ParameterBag kalemParameters = new ParameterBag();
                            kalemParameters.AddNewParameter(GgFaturaKalemId, kalem.gg_fatura_kalem_id);
                            commandExecuter.ExecuteSpReader("fun_gg_fatura_kalem_delete", kalemParameters);
                        }
                    }

                    #endregion

                    #region Genel gider faturasını sil.

                    ParameterBag parameters = new ParameterBag();
                    // The header is deleted by request.FaturaId, not by the id of the loaded
                    // record.
                    parameters.AddNewParameter(GgFaturaId, request.FaturaId);
                    commandExecuter.ExecuteSpReader("fun_genel_gider_fatura_delete", parameters);

                    #endregion
                }

                commandExecuter.CommitTransaction();
                response.IsTransactionSuccess = true;
            }
            catch (Exception ex)
            {
                // The rollback also undoes the sales invoice and line deletions, because they ran
                // on this same executer.
                commandExecuter.RollBackTransaction();
                response.IsTransactionSuccess = false;
            }

            return response;
        }
    }
}
