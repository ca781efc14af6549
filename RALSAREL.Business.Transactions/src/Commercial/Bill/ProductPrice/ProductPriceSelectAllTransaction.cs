/*
 * Returns every view-based price entry of one product. It passes UrunId as _urun_id to
 * fun_urun_view_fiyat_selectbyid and maps the first result table into FiyatList. Success is set
 * only inside the value check. Any exception, including one from a request of the wrong type,
 * leaves the response failed with no message.
 */
using System.Linq;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.CommonMessages;
using RALSAREL.Common.Constants;
using RALSAREL.Common.Exceptions;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Helpers.ParameterHelper;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.StaticData;
using RALSAREL.Data.DBExecuter.DBHelpers;
using RALSAREL.Data.DependencyController;
using RALSAREL.Common.Objects.Enums;
using RALSAREL.Data.DBExecuter.DBBases;

namespace RALSAREL.Business.Transactions.Commercial.Bill.ProductPrice
{
    public class ProductPriceSelectAllTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            // A request that is not a ProductPriceRequest leaves req null. The exception when
            // UrunId is read inside the try block is caught and becomes a failed response.
            ProductPriceRequest req = RequestMessage as ProductPriceRequest;
            ProductViewPriceResponse responseMessage = new ProductViewPriceResponse();
            var cmd = Build.GetCommandExecuter(true);
            try
            {
                ParameterBag addParameters = new ParameterBag();
                addParameters.AddNewParameter("_urun_id", req.UrunId);
                var executer = cmd.ExecuteSpReader("fun_urun_view_fiyat_selectbyid", addParameters);
                // No value leaves FiyatList unassigned and the success flag never set to true.
                if (executer.HasValue)
                {
                    // The view type ralsarel_view_urun_fiyat differs from ralsarel_tbl_urun_fiyat
                    // used by the other price transactions.
                    responseMessage.FiyatList = MappingHelper.MapMultipleObjectToArray<ralsarel_view_urun_fiyat>(executer.FirstTable).ToList();
                    responseMessage.IsTransactionSuccess = true;
                }
            }
            catch
            {
                // No error text or HasErrorMessage is set, unlike the CariBirlestir transactions,
                // so the cause is not visible to the caller.
                responseMessage.IsTransactionSuccess = false;
            }
            return responseMessage;
        }
    }
}
