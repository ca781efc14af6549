/*
 * Gathers three day-end lists for one date into a GunSonuEkraniSepetAlimSelectResponse. Three
 * database functions are called in turn on one executer, and all of them get the same parameter
 * bag. Each function that returns rows has its first table mapped to its row type and stored as a
 * list, while one with no rows leaves its list null. An exception in any call skips the remaining
 * calls and clears the success flag, but lists already stored stay on the response.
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
    public class GunSonuSepetAlimSelectAllTransactions : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest requestMessage = null)
        {
            var response = new GunSonuEkraniSepetAlimSelectResponse();

            // A request of another type throws here, before the try. A null one passes the cast
            // and fails inside the try at the tarihBaslangic read, which returns a failed
            // response.
            var request = (ObjectSelectByDateRequest)requestMessage;

            var db = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                var parameterBag = new ParameterBag();
                // Only the start date is sent, with no _end_tarih, so this screen always covers
                // one day.
                parameterBag.AddNewParameter("_tarih", request.tarihBaslangic);

                // Fatura Kalem Listesi
                var resultBag = db.ExecuteSpReader("rpt_fun_fatura_kalem_gun_sonu_select_filtered", parameterBag);
                if (resultBag.HasValue)
                {
                    response.GunSonuOzetList = MappingHelper.MapMultipleObjectToArray<ralsarel_view_faturakalemler>(resultBag.FirstTable).ToList();
                }

                // Depo Fatura listesi
                resultBag = db.ExecuteSpReader("rpt_fun_fatura_gun_sonu_select_filtered", parameterBag);
                // This call runs even when the previous one returned nothing, since each HasValue
                // check gates only its own mapping.
                if (resultBag.HasValue)
                {
                    response.GunSonuDepoList = MappingHelper.MapMultipleObjectToArray<ralsarel_view_faturalar>(resultBag.FirstTable).ToList();
                }

                // Sipariş Listesi
                resultBag = db.ExecuteSpReader("rpt_fun_urun_siparis_gun_sonu_selectall", parameterBag);
                if (resultBag.HasValue)
                {
                    response.GunSonuSiparisList = MappingHelper.MapMultipleObjectToArray<ralsarel_view_urun_siparis>(resultBag.FirstTable).ToList();
                }

                // Success is set after all three reads, so an empty result for any one still
                // counts as success.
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
