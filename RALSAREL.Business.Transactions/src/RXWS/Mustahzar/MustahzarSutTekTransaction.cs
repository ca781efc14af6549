/*
 * Fetches a single SUT entry for a product id and kind (Tur) through GetMustahzarSutTek in the
 * RXWS integration layer. Any exception sets IsTransactionSuccess false.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.RXWS.Mustahzar;
using RALSAREL.Entegration.RXWSEntegration.RXWS;
using System;

namespace RALSAREL.Business.Transactions.RXWS.Mustahzar
{
    public class MustahzarSutTekTransaction:BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var result = new MustahzarSutTekResponse();
            try
            {
                var request = RequestMessage as MustahzarSutTekRequest;
                var res= Entegration.RXWSEntegration.Mustahzar.GetMustahzarSutTek.ExecuteTransaction(request.UrunId, request.Tur);
                // The response exposes the entry under a property named result, not yanit.
                result.result = res.yanit;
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
