/*
 * Computes reconciliation totals for a set of takas invoices. The id list, price type and net-cost
 * flag go to fun_takas_mutabik_bilgi_getir. The five columns of the first result row fill the
 * response's counts and amounts. Nothing is queried when the request is null or of another type.
 * Exceptions are logged and reported as failure.
 */
using System;
using System.Data;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Common.Objects.BusinessMessages.Ticari.Takas;

namespace RALSAREL.Business.Transactions.Takas
{
    public class TakasMutabakatBilgiSelectTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest requestMessage = null)
        {
            TakasMutabakatBilgiSelectRequest request = requestMessage as TakasMutabakatBilgiSelectRequest;
            TakasMutabakatBilgiSelectResponse response = new TakasMutabakatBilgiSelectResponse();
            var executer = Data.DependencyController.Build.GetCommandExecuter();

            try
            {
                ParameterBag param = new ParameterBag();

                // With no usable request the whole body is skipped, so IsTransactionSuccess is not
                // set here and no totals are filled.
                if (request != null)
                {
                    param.AddNewParameter("_takas_fatura_list", request.TakasIdList);
                    // The price type enum is sent as its underlying int value.
                    param.AddNewParameter("_takas_fiyat_tipi", (int)request.TakasFiyatTipi);
                    param.AddNewParameter("_net_maliyet_calis", request.NetMaliyetCalis);

                    var resultBag = executer.ExecuteSpReader("fun_takas_mutabik_bilgi_getir", param);

                    response.IsTransactionSuccess = true;
                    if (resultBag.HasValue)
                    {
                        // Field<T> needs the column to hold exactly that type. A DBNull in
                        // alinan_adet, or a long where int is asked, throws InvalidCastException.
                        // The catch then sets failure even though IsTransactionSuccess was already
                        // true. Only row 0 is read.
                        response.AlinanMalAdet = resultBag.FirstTable.Rows[0].Field<int>("alinan_adet");
                        response.VerilenMalAdet = resultBag.FirstTable.Rows[0].Field<int>("verilen_adet");
                        response.AlinanMalTutar = resultBag.FirstTable.Rows[0].Field<decimal>("alinan_mal_tutar");
                        response.VerilenMalTutar = resultBag.FirstTable.Rows[0].Field<decimal>("verilen_mal_tutar");
                        response.MutabakatFarki = resultBag.FirstTable.Rows[0].Field<decimal>("mutabakat_farki");
                    }
                }
            }
            catch (Exception e)
            {
                SystemHelpers.SaveExceptionLog(e);
                response.IsTransactionSuccess = false;
            }

            return response;
        }
    }
}
