/*
 * Returns one product's movement records filtered to a date range. The fun_urun_hareket_by_urun_id
 * routine is called with only the product ID, its rows are mapped to ralsarel_view_urun_hareket,
 * and they are then filtered by islem_tarihi in memory. The end date is stretched to cover its
 * whole day before the filter runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Common.Product;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Helpers;

namespace RALSAREL.Business.Transactions.Common.Product
{
    public class GetProductActionsTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {

            GetProductActionsRequest gpRequest = RequestMessage as GetProductActionsRequest;
            GetProductActionsResponse response = new GetProductActionsResponse();
            var executer = RALSAREL.Data.DependencyController.Build.GetCommandExecuter(true);
            ParameterBag parameters = new ParameterBag();
            parameters.AddNewParameter("_urun_id", gpRequest.urunId);
            // A missing end date becomes DateTime.MaxValue on the request object itself, so the
            // caller's request is changed and every row passes the end check.
            if (!gpRequest.BitisTarih.HasValue)
                gpRequest.BitisTarih = DateTime.MaxValue;
            // A given end date is moved to its last tick, so midnight becomes 23:59:59.9999999 of
            // the same day and rows from that whole day are kept. MaxValue is left as is because
            // AddDays(1) on it would throw.
            DateTime BitisTarihi = (gpRequest.BitisTarih.HasValue && gpRequest.BitisTarih.Value != DateTime.MaxValue) ? gpRequest.BitisTarih.Value.AddDays(1).AddTicks(-1) : gpRequest.BitisTarih.Value;

            try
            {
                var result = executer.ExecuteSpReader("fun_urun_hareket_by_urun_id", parameters);
                response.IsTransactionSuccess = true;
                if (result.HasValue)
                {
                    var list = MappingHelper.MapMultipleObject<ralsarel_view_urun_hareket>(result.FirstTable);
                    // Filtering happens in memory after loading all movements for the product;
                    // with no start date (or MinValue) only the end date is applied and every earlier row is
                    // returned.
                    if(gpRequest.BaslangicTarih.HasValue && gpRequest.BaslangicTarih != DateTime.MinValue)
                        response.UrunHareketler = list.Where(x => x.islem_tarihi <= BitisTarihi && x.islem_tarihi >= gpRequest.BaslangicTarih.Value).ToList();
                    else
                        response.UrunHareketler = list.Where(x => x.islem_tarihi <= BitisTarihi).ToList();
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
