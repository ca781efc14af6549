/*
 * Loads the image data of one product through GetMustahzarImage in the RXWS integration layer's
 * common helpers. The data is stored on the response as returned. Any exception sets
 * IsTransactionSuccess false.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.RXWS.Mustahzar;
using RALSAREL.Entegration.RXWSEntegration.RXWS;
using System;

namespace RALSAREL.Business.Transactions.RXWS.Mustahzar
{
    public class MustahzarResimTransaction:BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var result = new MustahzarResimResponse();
            try
            {
                var request = RequestMessage as MustahzarResimRequest;
                        result.ResimData=Entegration.RXWSEntegration.Common.GetMustahzarImage.ExecuteTransaction(request.UrunId);
                result.IsTransactionSuccess = true;
            }
            catch (Exception)
            {
                result.IsTransactionSuccess = false;
            }
            return result;
        }
    }
}
