/*
 * Builds the day-end sales screen from three database functions called in turn with the same
 * parameter bag. They return a product sales summary list, a single cash-register totals row and
 * the sales invoices by hour. Each result is mapped into its own field of
 * GunSonuEkraniSatisKasaSelectResponse. An empty result leaves its field unset.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.BusinessMessages.Raporlar.IslemRaporlari;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using System;
using System.Linq;

namespace RALSAREL.Business.Transactions.Reports
{
    public class GunSonuSatisKasaSelectAllTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest requestMessage = null)
        {
            var response = new GunSonuEkraniSatisKasaSelectResponse();

            // A request of another type throws here, outside the try, before any database call.
            var request = (ObjectSelectByDateRequest)requestMessage;

            var db = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                var parameterBag = new ParameterBag();
                parameterBag.AddNewParameter("_tarih", request.tarihBaslangic);
                // The end date is sent only when it differs from DateTime.MinValue, the default of
                // an unset DateTime. All three calls share this choice because they reuse the same
                // bag.
                if (request.tarihBitis != DateTime.MinValue)
                {
                    parameterBag.AddNewParameter("_end_tarih", request.tarihBitis);
                }

                // Satis Ozet Listesi
                var resultBag = db.ExecuteSpReader("rpt_fun_gunluk_urun_satis", parameterBag);
                if (resultBag.HasValue)
                {
                    response.IsTransactionSuccess = true;
                    response.GunSonuOzetList = MappingHelper.MapMultipleObjectToArray<ralsarel_view_urun_satis_ozet_bilgi>(resultBag.FirstTable).ToList();
                }

                // Satis Kasa Verileri
                resultBag = db.ExecuteSpReader("rpt_fun_gun_sonu_satis_kasa_verisi", parameterBag);
                if (resultBag.HasValue)
                {
                    response.IsTransactionSuccess = true;
                    // Only the first row of the totals result is mapped.
                    response.SatisKasa = MappingHelper.MapSingleObject<ralsarel_tmp_gun_sonu_satis_kasa_verisi>(resultBag.FirstTable.Rows[0]);
                }

                // Satis Saat Verileri
                resultBag = db.ExecuteSpReader("rpt_fun_satis_saat_gun_sonu_verisi", parameterBag);
                if (resultBag.HasValue)
                {
                    // This block does not touch the success flag, so success depends only on the
                    // first two results.
                    response.SatisFaturaList = MappingHelper.MapMultipleObject<ralsarel_tbl_satis_fatura>(resultBag.FirstTable);
                }
            }
            catch (Exception)
            {
                response.IsTransactionSuccess = false;
            }

            return response;
        }
    }
}
