/*
 * Returns the price info valid for a product on a given date. It passes _urun_id and _fiyat_tarih
 * to fun_urun_gecerli_fiyat_select and maps one row into a ProductPriceInfo. Unlike
 * ProductPriceSelectTransaction, no free-market flag is sent. A result without a value, or any
 * exception, leaves the response unsuccessful, with no error text.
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
    public class ValidProductPriceSelectTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            ProductPriceRequest req = RequestMessage as ProductPriceRequest;
            ProductPriceResponse responseMessage = new ProductPriceResponse();
            var cmd = Build.GetCommandExecuter(true);
            try
            {
                ParameterBag addParameters = new ParameterBag();
                addParameters.AddNewParameter("_urun_id", req.UrunId);
                addParameters.AddNewParameter("_fiyat_tarih", req.FiyatTarih);
                var executer = cmd.ExecuteSpReader("fun_urun_gecerli_fiyat_select", addParameters);
                if (executer.HasValue)
                {
                    // Only the first row is mapped; further rows are ignored. An empty table
                    // throws here, and the catch turns that into a failed response.
                    responseMessage.PriceInfo = MappingHelper.MapSingleObject<ProductPriceInfo>(executer.FirstTable.Rows[0]);
                    responseMessage.IsTransactionSuccess = true;
                }
            }
            catch
            {
                // The exception is swallowed; PriceInfo stays unassigned.
                responseMessage.IsTransactionSuccess = false;
            }
            return responseMessage;
        }
    }
}
