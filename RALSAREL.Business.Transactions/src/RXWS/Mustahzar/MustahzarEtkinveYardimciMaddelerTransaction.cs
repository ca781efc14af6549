/*
 * Fetches the active and auxiliary ingredients of one product through GetMustahzarEtkinMaddeler in
 * the RXWS integration layer and passes its yanit straight through. Any exception sets
 * IsTransactionSuccess false.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.RXWS.Mustahzar;
using RALSAREL.Entegration.RXWSEntegration.RXWS;
using System;

namespace RALSAREL.Business.Transactions.RXWS.Mustahzar
{
    public class MustahzarEtkinveYardimciMaddelerTransaction:BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var result = new MustahzarEtkinveYardimciMaddelerResponse();
            try
            {
                var request = RequestMessage as MustahzarEtkinveYardimciMaddelerRequest;
                var res= Entegration.RXWSEntegration.Mustahzar.GetMustahzarEtkinMaddeler.ExecuteTransaction(request.UrunId);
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
