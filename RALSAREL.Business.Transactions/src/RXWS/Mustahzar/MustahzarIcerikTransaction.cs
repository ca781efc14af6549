/*
 * Fetches the content details of one product through GetMustahzarIcerik in the RXWS integration
 * layer and passes its yanit through unchanged. Any exception sets IsTransactionSuccess false.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.RXWS.Mustahzar;
using RALSAREL.Entegration.RXWSEntegration.RXWS;
using System;

namespace RALSAREL.Business.Transactions.RXWS.Mustahzar
{
    public class MustahzarIcerikTransaction:BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var result = new MustahzarIcerikResponse();
            try
            {
                var request = RequestMessage as MustahzarIcerikRequest;
                var res= Entegration.RXWSEntegration.Mustahzar.GetMustahzarIcerik.ExecuteTransaction(request.UrunId);
                result.yanit = res.yanit;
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
