/*
 * Gathers three day-end lists for a single date into one GunSonuEkraniIslemSelectResponse. The
 * request's start date is bound once into a parameter bag, and that same bag is passed to three
 * database functions called in turn on one executer. Each call that returns rows has its first
 * table mapped to its row type and stored as a list, while a call with no rows leaves its list
 * unset.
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
    public class GunSonuIslemSelectAllTransactions : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest requestMessage = null)
        {
            var response = new GunSonuEkraniIslemSelectResponse();

            // A request of another type throws InvalidCastException here, outside the try, and
            // reaches the caller. A null request passes the cast and instead fails at the
            // tarihBaslangic read inside the try, which gives a failed response.
            var request = (ObjectSelectByDateRequest)requestMessage;

            var db = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                var parameterBag = new ParameterBag();
                // Any tarihBitis on the request is ignored, so all three reads see only this one
                // date.
                parameterBag.AddNewParameter("_tarih", request.tarihBaslangic);

                // Success is set first, so empty results from any of the three reads still report
                // success with those lists unset.
                response.IsTransactionSuccess = true;

                // Emanetler
                var resultBag = db.ExecuteSpReader("rpt_fun_emanet_gun_sonu_selectall", parameterBag);
                if (resultBag.HasValue)
                {
                    // If a read throws, lists already filled stay on the response but the flag
                    // turns false.
                    response.GunSonuEmanetList = MappingHelper.MapMultipleObjectToArray<ralsarel_view_emanet_user>(resultBag.FirstTable).ToList();
                }
                // Takaslar
                resultBag = db.ExecuteSpReader("rpt_fun_takas_gun_sonu_selectall", parameterBag);
                if (resultBag.HasValue)
                {
                    response.GunSonuTakasList = MappingHelper.MapMultipleObjectToArray<ralsarel_view_takas_fatura_kalem>(resultBag.FirstTable).ToList();
                }
                // Veresiyeler
                resultBag = db.ExecuteSpReader("rpt_fun_veresiye_gun_sonu_selectall", parameterBag);
                if (resultBag.HasValue)
                {
                    response.GunSonuVeresiyeList = MappingHelper.MapMultipleObjectToArray<ralsarel_tbl_cari_hasta_veresiye_satis>(resultBag.FirstTable).ToList();
                }
            }
            catch (Exception)
            {
                // The exception itself is dropped without being logged.
                response.IsTransactionSuccess = false;
            }

            return response;
        }
    }
}
