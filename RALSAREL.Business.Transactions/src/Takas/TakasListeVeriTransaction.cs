/*
 * Returns the takas invoice lines and the tekil rows that match one filter. A single parameter
 * bag, built from takas type, pharmacy id, mutabik flag and an optional date range, feeds both
 * fun_takas_fatura_kalem_selectbyfilter and fun_takas_fatura_tekil_selectbyfilter. Both lists
 * start empty, so a query that returns nothing leaves an empty list rather than null.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Ticari.Takas;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data.DBExecuter.DBBases;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DependencyController;
using System;
using System.Collections.Generic;

namespace RALSAREL.Business.Transactions.Takas
{
    public class TakasListeVeriTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var request = RequestMessage as TakasListeRequest;
            var response = new TakasListeResponse();

            response.TakasFaturaKalemList = new List<ralsarel_view_takas_fatura_kalem>();
            response.TakasUrunTekilList = new List<ralsarel_view_takas_fatura_kalem_tekil>();
            var commandExecuter = Build.GetCommandExecuter(true);

            try
            {
      

                // A request of another type makes request null here, which throws and ends in a
                // failed response.
                var pBag = new ParameterBag();
                pBag.AddNewParameter("_takas_tipi", request.TakasTipi);
                pBag.AddNewParameter("_eczane_id", request.EczaneId);
                pBag.AddNewParameter("_mutabik", request.MutabikGoster);
                // Each date is cut to midnight, so a value at 14:30 becomes 00:00 of the same day
                // with Kind Unspecified; a null date is passed on as null.
                pBag.AddNewParameter("_baslangic_tarihi", request.BaslangicTarihi.HasValue ? new DateTime(request.BaslangicTarihi.Value.Year, request.BaslangicTarihi.Value.Month, request.BaslangicTarihi.Value.Day) : request.BaslangicTarihi);
                pBag.AddNewParameter("_bitis_tarihi", request.BitisTarihi.HasValue ? new DateTime(request.BitisTarihi.Value.Year, request.BitisTarihi.Value.Month, request.BitisTarihi.Value.Day) : request.BitisTarihi);
                var rBag = commandExecuter.ExecuteSpReader("fun_takas_fatura_kalem_selectbyfilter", pBag);
                if (rBag.HasValue)
                {
                    response.TakasFaturaKalemList = MappingHelper.MapMultipleObject<ralsarel_view_takas_fatura_kalem>(rBag.FirstTable);
                }


                // The same bag is reused, so both queries apply exactly the same filter.
                var rBag2 = commandExecuter.ExecuteSpReader("fun_takas_fatura_tekil_selectbyfilter", pBag);
                if (rBag2.HasValue)
                {
                    response.TakasUrunTekilList = MappingHelper.MapMultipleObject<ralsarel_view_takas_fatura_kalem_tekil>(rBag2.FirstTable);
                }


                // Success is set only after both queries ran; an exception in either leaves it
                // false.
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
