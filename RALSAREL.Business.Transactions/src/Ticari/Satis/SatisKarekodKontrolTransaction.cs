/*
 * Runs one database function with the request's start date, end date, sale type and product id,
 * and returns the matching rows as an array of sale list view records in a generic select-all
 * response. The executer is created before the try block, so a failure while building it escapes
 * to the caller. Errors after that become a false success flag, with nothing logged.
 */
using System;
using System.Linq;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.BusinessMessages.Ticari.Satis;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
namespace RALSAREL.Business.Transactions.Ticari.Satis
{
    /// <summary>
    /// Lists sales for a QR code check, filtered by date range, sale type and product.
    /// </summary>
    public class SatisKarekodKontrolTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            // A request of another type casts to null. The first property read inside the try then
            // throws and ends as a failed response.
            SatisKarekodKontrolRequest request = RequestMessage as SatisKarekodKontrolRequest;
            // Results go into a shared generic response type rather than a sale-specific one.
            ObjectSelectAllResponse response = new ObjectSelectAllResponse();
            var _iExecuter = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);
            try
            {
                var paramBag = new ParameterBag();
                // Values are passed as given, with no check here that the start date comes before
                // the end date.
                paramBag.AddNewParameter("_baslangic_tarihi", request.StartDate);
                paramBag.AddNewParameter("_bitis_tarihi", request.EndDate);
                paramBag.AddNewParameter("_satis_tipi", request.SatisTipi);
                paramBag.AddNewParameter("_urun_id", request.UrunId);

                var result = _iExecuter.ExecuteSpReader("fun_satis_karekod_kontrol", paramBag);
                // SelectedAllItem remains unset when no result comes back; only the success flag
                // is set.
                if (result.HasValue)
                {
                    // The mapped list is copied into an array, which is the form this response
                    // carries.
                    response.SelectedAllItem = MappingHelper.MapMultipleObject<ralsarel_view_satis_liste>(result.FirstTable).ToArray();
                }
                response.IsTransactionSuccess = true;
            }
            catch (Exception)
            {
                // The exception details are dropped without logging, so the cause of a failure is
                // lost.
                response.IsTransactionSuccess = false;
            }

            return response;
        }

    }
}
