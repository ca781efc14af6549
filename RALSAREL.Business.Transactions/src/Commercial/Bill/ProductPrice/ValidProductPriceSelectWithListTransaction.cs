/*
 * Sends the same product id and price date as ValidProductPriceSelectTransaction, but to
 * fun_urun_gecerli_fiyat_getir, and keeps the whole first result table as a collection of
 * ProductPriceInfo. It expects a ProductPriceListRequest. Success is reported only when the result
 * has a value. Exceptions leave a failed response without a message.
 */
using RALSAREL.Business.Transactions.Commercial.Bill.Buy;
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
    public class ValidProductPriceSelectWithListTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            // Any other request type yields null, and the exception on reading UrunId is caught
            // below.
            ProductPriceListRequest req = RequestMessage as ProductPriceListRequest;
            ProductPriceListResponse responseMessage = new ProductPriceListResponse();
            var cmd = Build.GetCommandExecuter(true);
            try
            {
                ParameterBag addParameters = new ParameterBag();
                addParameters.AddNewParameter("_urun_id", req.UrunId);
                addParameters.AddNewParameter("_fiyat_tarih", req.FiyatTarih);
                var executer = cmd.ExecuteSpReader("fun_urun_gecerli_fiyat_getir", addParameters);
                if (executer.HasValue)
                {
                    // Every row is mapped, so callers receive all matching price entries rather
                    // than just the first.
                    responseMessage.PriceInfo = MappingHelper.MapMultipleObject<ProductPriceInfo>(executer.FirstTable);
                    responseMessage.IsTransactionSuccess = true;
                }
            }
            catch
            {
                // No error text is provided on failure.
                responseMessage.IsTransactionSuccess = false;
            }

            return responseMessage;
        }
    }
}
