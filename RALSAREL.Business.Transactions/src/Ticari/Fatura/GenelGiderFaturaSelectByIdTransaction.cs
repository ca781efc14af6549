/*
 * Reads one general-expense invoice by id with two queries on the same executer, first the header
 * and then its items, and packs both into a GenelGiderFaturalar on the response. It reuses the
 * caller's open executer when the request carries one, so the reads can run inside the caller's
 * transaction; otherwise it takes a new one.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Ticari.Fatura;
using RALSAREL.Data.DBExecuter.Interfaces;
using RALSAREL.Data.DependencyController;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data.DBExecuter.DBBases;

namespace RALSAREL.Business.Transactions.Ticari.Fatura
{
    public class GenelGiderFaturaSelectByIdTransaction : BaseBusinessTransaction
    {
        private const string GgFaturaId = "_gg_fatura_id";
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest requestMessage = null)
        {
            GenelGiderFaturaSelectByIdRequest request = requestMessage as GenelGiderFaturaSelectByIdRequest;
            GenelGiderFaturaSelectByIdResponse response = new GenelGiderFaturaSelectByIdResponse();
            // A null request falls through to a new executer, and nothing is queried below.
            ICommandExecuter commandExecuter = request?.OpenCommandExecuter ?? RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);
            try
            {
                ParameterBag parameters = new ParameterBag();
                if (request != null)
                {
                    parameters.AddNewParameter(GgFaturaId, request.ggFaturaId, false);
                    ResultBag resultBag = commandExecuter.ExecuteSpReader("fun_genel_gider_fatura_select", parameters);
                    // The container is created before the header check, so for any non-null
                    // request the response carries a GenelGiderFaturalar even when the header was
                    // not found.
                    response.ggFatura = new RALSAREL.Common.Objects.Commercial.Bill.GenelGiderFaturalar();

                    if (resultBag.HasValue)
                    {
                        // Only the first returned row is mapped.
                        response.ggFatura.ggFaturaBilgi = MappingHelper.MapSingleObject<ralsarel_tbl_genel_gider_fatura>(resultBag.FirstTable.Rows[0]);
                    }

                    ParameterBag parameters2 = new ParameterBag();
                    parameters2.AddNewParameter(GgFaturaId, request.ggFaturaId, false);

                    // The item query runs whether or not the header was found.
                    ResultBag resultBag2 = commandExecuter.ExecuteSpReader("fun_gg_fatura_kalem_select_by_fatura_id", parameters2);

                    if (resultBag2.HasValue)
                    {
                        ralsarel_tbl_genel_gider_fatura_kalemler[] baglantiDetayArr = MappingHelper.MapMultipleObjectToArray<ralsarel_tbl_genel_gider_fatura_kalemler>(resultBag2.FirstTable);
                        response.ggFatura.ggFaturaKalemler = baglantiDetayArr;
                        // Success is set only here, so an invoice whose header exists but has no
                        // items comes back with IsTransactionSuccess false and its item array
                        // unset.
                        response.IsTransactionSuccess = true;
                    }
                }
            }
            catch
            {
                // Any exception is reported as failure without being logged.
                response.IsTransactionSuccess = false;
            }

            return response;
        }
    }
}
