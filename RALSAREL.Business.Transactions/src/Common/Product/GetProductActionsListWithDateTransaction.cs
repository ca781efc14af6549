/*
 * Loads the movement records for a list of product IDs within an optional date range. It calls the
 * fun_urun_hareket_by_urun_id_list_tarih stored routine, which applies the range, and maps its
 * rows to ralsarel_view_urun_hareket. On a successful response the list is never null: it is empty
 * when no rows come back. An exception gives an unsuccessful response.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Common.Product;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using System;
using System.Collections.Generic;

namespace RALSAREL.Business.Transactions.Common.Product
{
    public class GetProductActionsListWithDateTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            GetProductActionsListRequest request = RequestMessage as GetProductActionsListRequest;
            GetProductActionsListResponse response = new GetProductActionsListResponse();
            var executer = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);
            ParameterBag parameters = new ParameterBag();
            parameters.AddNewParameter("_urun_id_list", request.urunIdList);
            // Dates are sent as yyyy-MM-dd text whatever the culture, and a missing bound is
            // sent as null; the time of day is dropped.
            parameters.AddNewParameter("_baslangic_tarih", request.BaslangicTarih.HasValue ? request.BaslangicTarih.Value.ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture) : null);
            parameters.AddNewParameter("_bitis_tarih", request.BitisTarih.HasValue ? request.BitisTarih.Value.ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture) : null);
            try
            {
                var result = executer.ExecuteSpReader("fun_urun_hareket_by_urun_id_list_tarih", parameters);
                // Success is set before mapping, but an exception thrown while mapping still
                // reaches the catch and turns it to false.
                response.IsTransactionSuccess = true;
                if (result.HasValue)
                {
                    var list = MappingHelper.MapMultipleObject<ralsarel_view_urun_hareket>(result.FirstTable);
                    response.UrunHareketler = list;
                }
                else
                    response.UrunHareketler = new List<ralsarel_view_urun_hareket>();
                return response;
            }
            catch (Exception ex)
            {
                response.IsTransactionSuccess = false;
                return response;
            }

        }
    }
}
