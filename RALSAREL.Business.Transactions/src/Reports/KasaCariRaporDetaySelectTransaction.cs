/*
 * Returns detailed cash and account report rows from fun_kasa_cari_rapor_select. The rows are
 * filtered by the request's two dates and its IslemTipi, OdemeTuru, SatisTuru,
 * ReceteliSatisTutarSecim and KasayaDahil values from a KasaCariRaporDetaySelectRequest.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Raporlar;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using System;

namespace RALSAREL.Business.Transactions.Reports
{
    public class KasaCariRaporDetaySelectTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var request = (KasaCariRaporDetaySelectRequest)RequestMessage;
            var response = new KasaCariRaporDetaySelectResponse();

            // A null request, including the default null argument, returns a failed response
            // without touching the database. A request of another type instead throws at the cast
            // above.
            if (request == null)
            {
                response.IsTransactionSuccess = false;
                return response;
            }

            // Both dates pass through ConvertHelper and are written back onto the request object,
            // so the caller sees the adjusted values after this call.
            request.BaslangicTarih = ConvertHelper.DateMinDateFixer(request.BaslangicTarih);
            request.BitisTarih = ConvertHelper.DateMaxDateFixer(request.BitisTarih);

            var db = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();

            try
            {

                var parameterBag = new ParameterBag();

                parameterBag.AddNewParameter("_start_date", request.BaslangicTarih);
                parameterBag.AddNewParameter("_end_date", request.BitisTarih);
                parameterBag.AddNewParameter("_islem_tipi", request.IslemTipi);
                parameterBag.AddNewParameter("_odeme_turu", request.OdemeTuru);
                parameterBag.AddNewParameter("_satis_turu", request.SatisTuru);
                parameterBag.AddNewParameter("_receteli_satis_tutar_secim", request.ReceteliSatisTutarSecim);
                parameterBag.AddNewParameter("_kasaya_dahil", request.KasayaDahil);

                var resultBag = db.ExecuteSpReader("fun_kasa_cari_rapor_select", parameterBag);

                if (resultBag.HasValue)
                {
                    response.KasaCariRaporDetayList = MappingHelper.MapMultipleObject<ralsarel_tmp_kasa_dokum>(resultBag.FirstTable);
                }

                // Success is set even when no rows come back, and in that case
                // KasaCariRaporDetayList keeps its default.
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
