/*
 * Looks up a product by barcode through the static product selector and puts the first match, if
 * any, in the response. Success is reported whenever the method finishes, including when the
 * request is of another type or nothing matches.
 */
using System.Linq;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Common.Product;

namespace RALSAREL.Business.Transactions.Common
{
    public class GetUrunByBarcodeTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest requestMessage = null)
        {
            GetUrunByBarcodeRequest request = requestMessage as GetUrunByBarcodeRequest;
            GetUrunByBarcodeResponse response = new GetUrunByBarcodeResponse();
            if (request != null)
            {
                // The null-conditional leaves products null when the selector returns nothing, so
                // the check below covers both a missing result and an empty list.
                var products = RALSAREL.Common.StaticData.CariSelect.UrunlerSelector.UrunByBarkod(request.Barcode)?.UrunListe;
                if (products != null&&products.Any())
                {
                    response.SelectedUrun = products[0];
                }
            }
            response.IsTransactionSuccess = true;
            return response;
        }
    }
}
