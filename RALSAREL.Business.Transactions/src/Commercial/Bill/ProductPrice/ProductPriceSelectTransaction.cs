/*
 * Looks up the price of one product for a given date. It sends the product id, the price date and
 * a free-market flag to fun_urun_fiyat_select and maps a row into SelectedByIdItem. The flag comes
 * from UrunlerSelector.UrunSerbestPiyasaKontrol and is evaluated inside the try block, so an
 * exception there also ends as a failed response. Success is set only when the result has a value.
 * Exceptions leave no message.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Constants;
using RALSAREL.Common.Exceptions;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Helpers.ParameterHelper;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.StaticData;
using RALSAREL.Common.StaticData.CariSelect;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DependencyController;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data.DBExecuter.DBBases;

namespace RALSAREL.Business.Transactions.Commercial.Bill.ProductPrice
{
    public class ProductPriceSelectTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ProductPriceRequest req = RequestMessage as ProductPriceRequest;
            ObjectSelectByIdResponse responseMessage = new ObjectSelectByIdResponse();
            var cmd = Build.GetCommandExecuter(true);
            try
            {
                ParameterBag addParameters = new ParameterBag();
                addParameters.AddNewParameter("_urun_id", req.UrunId);
                addParameters.AddNewParameter("_fiyat_tarih", req.FiyatTarih);
                // The flag is computed from the same UrunId and passed through as _serbest_piyasa;
                // this transaction does not interpret it.
                addParameters.AddNewParameter("_serbest_piyasa", UrunlerSelector.UrunSerbestPiyasaKontrol(req.UrunId));
                
                var executer = cmd.ExecuteSpReader("fun_urun_fiyat_select", addParameters);
                // Indexing Rows[0] below depends on at least one row. If the table is empty, the
                // resulting exception is caught and the response reports failure.
                if (executer.HasValue)
                {
                    // Returns one ralsarel_tbl_urun_fiyat row, taking the first one if several come
                    // back.
                    responseMessage.SelectedByIdItem = MappingHelper.MapSingleObject<ralsarel_tbl_urun_fiyat>(executer.FirstTable.Rows[0]);
                    responseMessage.IsTransactionSuccess = true;
                }
            }
            catch
            {
                // Any failure, from the cast through the mapping, ends here with only the flag set
                // to false.
                responseMessage.IsTransactionSuccess = false;
            }
            return responseMessage;
        }
    }
}
