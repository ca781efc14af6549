/*
 * Runs a report database function for one product over a date range. Its rows are mapped to
 * ralsarel_tbl_satis_fatura_kalem objects and returned as the list KalemListesi.
 */
using RALSAREL.Business.Transactions;
using RALSAREL.Common.BusinessMessages.Common.Product;
using RALSAREL.Common.BusinessMessages.Raporlar;
using RALSAREL.Common.Helpers;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using System;
using System.Linq;

namespace RALSAREL.Business.Transactions.Common.Mustahzar
{
    public class MustahzarEsdegerVerilenSelectByIdTransaction : BaseBusinessTransaction
    {
        public override RALSAREL.Common.BusinessMessages.BaseBusinessResponse ExecuteTransaction(RALSAREL.Common.BusinessMessages.BaseBusinessRequest RequestMessage = null)
        {
            UrunEsdegerVerilenResponse response = new UrunEsdegerVerilenResponse();
            // A request of another type leaves this null, so the first parameter read throws and
            // the response reports failure.
            UrunEsdegerVerilenRequest request = RequestMessage as UrunEsdegerVerilenRequest;
            var executer = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                ParameterBag bag = new ParameterBag();
                // The parameter names must match the database function's arguments, and all three
                // are taken from the request as they are, without checks.
                bag.AddNewParameter("_start_date", request.StartDate);
                bag.AddNewParameter("_end_date", request.EndDate);
                bag.AddNewParameter("_urun_id", request.UrunId);

                var result = executer.ExecuteSpReader("rpt_fun_esdeger_verilen_ilac_bilgi", bag);
                // Success is set right after the call, so an empty report still succeeds with
                // KalemListesi left unset.
                response.IsTransactionSuccess = true;

                if (result.HasValue)
                {
                    response.KalemListesi = MappingHelper.MapMultipleObjectToArray<RALSAREL.Common.Objects.DataBaseTypes.ralsarel_tbl_satis_fatura_kalem>(result.FirstTable).ToList();
                }
                response.IsTransactionSuccess = true;
            }
            catch (Exception)
            {

                response.IsTransactionSuccess = false;
            }
            return response;
        }
    }
}
