/*
 * Builds the list of all general-expense invoices with their items: one query loads every header,
 * then one further query per header loads that invoice's items, so n invoices cost n + 1 calls.
 * Each header and its items are packed into a GenelGiderFaturalar and returned as an array. No
 * transaction is opened.
 */
using RALSAREL.Business.Transactions.BaseClasses.Objects;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.Commercial.Bill;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DBExecuter.Interfaces;
using RALSAREL.Data.DependencyController;
using System.Collections.Generic;
using System.Linq;


namespace RALSAREL.Business.Transactions.Ticari.Fatura
{
    public class GenelGiderListWithKalemTransaction : BaseBusinessTransaction
    {
        /// <summary>
        /// Parameter name for the per-invoice item query.
        /// </summary>
        private static string faturaId = "_gg_fatura_id";
        protected override OnPreTransactionResponse ExecutePreTransactionOperations(BaseBusinessRequest requestMessage = null)
        {
            return null;
        }

        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            GenelGiderListWithKalemResponse response = new GenelGiderListWithKalemResponse();

            ralsarel_tbl_genel_gider_fatura[] ggFaturalar = null;
            var ggFaturaBag = new List<GenelGiderFaturalar>();
            ICommandExecuter commandExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);
            try
            {
                ParameterBag parameters = new ParameterBag();
                ResultBag resultBag = commandExecuter.ExecuteSpReader("fun_genel_gider_fatura_selectall");
                if (resultBag.HasValue)
                {
                    ggFaturalar = MappingHelper.MapMultipleObjectToArray<ralsarel_tbl_genel_gider_fatura>(resultBag.FirstTable);
                }
                // If the header query returns nothing, ggFaturalar is null and the loop runs over
                // an empty array, so the call returns an empty list.
                foreach (var ggFatura in ggFaturalar ?? new ralsarel_tbl_genel_gider_fatura[0])
                {
                    var bag = new GenelGiderFaturalar();
                    bag.ggFaturaBilgi = ggFatura;
                    ParameterBag parameters2 = new ParameterBag();
                    // Each item query is keyed by the id from the current header row.
                    parameters2.AddNewParameter(faturaId, ggFatura.gg_fatura_id, false);
                    var resultBag2 = commandExecuter.ExecuteSpReader("fun_genel_gider_fatura_kalem_select", parameters2);
                    // An invoice whose item query returns nothing is still added, with its item
                    // array left as the new object sets it.
                    if (resultBag2.HasValue)
                    {
                        bag.ggFaturaKalemler = MappingHelper.MapMultipleObjectToArray<ralsarel_tbl_genel_gider_fatura_kalemler>(resultBag2.FirstTable);
                    }
                    ggFaturaBag.Add(bag);
                }

                // ggFaturaBag is never null here, so the response always receives an array, empty
                // when there are no invoices.
                response.ggFaturaArr = ggFaturaBag != null ? ggFaturaBag.ToArray() : null;
                response.IsTransactionSuccess = true;
            }
            catch
            {
                // An exception on any invoice discards the partial list; ggFaturaArr stays unset
                // and the failure is not logged.
                response.IsTransactionSuccess = false;
            }
            return response;
        }
    }
}
