/*
 * Fetches day-end report rows from rpt_fun_gun_sonu_verisi for the date or date range in an
 * ObjectSelectByDateRequest and maps them into ralsarel_tmp_gun_sonu_verisi objects.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using System;

namespace RALSAREL.Business.Transactions.Reports
{
    public class GunSonuBilgileriSelectTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var response = new ObjectSelectAllResponse();

            // The cast sits outside the try, so a request of another type throws to the caller. A
            // null request only fails inside the try, when tarihBaslangic is read.
            var request = (ObjectSelectByDateRequest)RequestMessage;

            var db = RALSAREL.Data.DependencyController.Build.GetCommandExecuter();
            try
            {
                var parameterBag = new ParameterBag();
                parameterBag.AddNewParameter("_tarih", request.tarihBaslangic);
                // DateTime.MinValue, the default of an unset DateTime, means there is no end date.
                // In that case _end_tarih is left out and only _tarih is sent.
                if (request.tarihBitis != DateTime.MinValue)
                {
                    parameterBag.AddNewParameter("_end_tarih", request.tarihBitis);
                }
                var rs = db.ExecuteSpReader("rpt_fun_gun_sonu_verisi", parameterBag);
                if (rs.HasValue)
                {
                    // An empty result leaves success unset rather than setting it to false.
                    response.IsTransactionSuccess = true;
                    response.SelectedAllItem = MappingHelper.MapMultipleObjectToArray<ralsarel_tmp_gun_sonu_verisi>(rs.FirstTable);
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
