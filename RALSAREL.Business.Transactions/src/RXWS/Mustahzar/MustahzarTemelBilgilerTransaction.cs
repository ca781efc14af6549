/*
 * Fetches the basic information of one product through GetMustahzarTemelBilgiler in the RXWS
 * integration layer and passes yanit through unchanged. Any exception sets IsTransactionSuccess
 * false.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.RXWS.Mustahzar;
using RALSAREL.Entegration.RXWSEntegration.RXWS;
using System;

namespace RALSAREL.Business.Transactions.RXWS.Mustahzar
{
    public class MustahzarTemelBilgilerTransaction:BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var result = new MustahzarTemelBilgilerResponse();
            try
            {
                var request = RequestMessage as MustahzarTemelBilgilerRequest;
                var res= Entegration.RXWSEntegration.Mustahzar.GetMustahzarTemelBilgiler.ExecuteTransaction(request.UrunId);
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
