/*
 * Loads several sales invoices one at a time. For each id in faturaNumaralari it calls
 * fun_satis_fatura_select_by_id, maps the first row of the result to ralsarel_tbl_satis_fatura and
 * collects the results in request order. The inner catch silently skips any lookup that fails, so
 * the response may hold fewer invoices than the ids requested.
 */
using System.Collections.Generic;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Raporlar;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DependencyController;

namespace RALSAREL.Business.Transactions.Reports.CariRapor
{
    public class FaturaliRaporTutarSelectTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var build = Build.GetCommandExecuter();

            var currentRequest = RequestMessage as FaturaRaporRequest;
            var response = new FaturaRaporResponse();
            var faturalar = new List<ralsarel_tbl_satis_fatura>();

            try
            {
                // A null id list throws here and lands in the outer catch. An empty list yields an
                // empty result with success set.
                foreach (var faturaNumarasi in currentRequest.faturaNumaralari)
                {
                    // Each id has its own try. With ids 5, 7 and 9, if the lookup for 7 throws,
                    // faturalar ends with the invoices for 5 and 9 and the response still reports
                    // success.
                    try
                    {
                        var paramBag = new ParameterBag();
                        paramBag.AddNewParameter("_fatura_id", faturaNumarasi);

                        var executeResult = build.ExecuteSpReader("fun_satis_fatura_select_by_id", paramBag);
                        if (executeResult.HasValue)
                        {
                            // Only the first row is mapped, and a duplicate id in the request adds
                            // the same invoice twice.
                            var fatura =
                                MappingHelper.MapSingleObject<ralsarel_tbl_satis_fatura>(executeResult.FirstTable.Rows[0]);
                            faturalar.Add(fatura);
                        }
                    }
                    catch
                    {
                    }
                }

                response.faturalar = faturalar;
                response.IsTransactionSuccess = true;
            }
            catch
            {
                response.IsTransactionSuccess = false;
            }

            return response;
        }
    }
}
