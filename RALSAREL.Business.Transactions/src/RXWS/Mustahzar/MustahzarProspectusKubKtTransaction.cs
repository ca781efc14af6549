/*
 * Fetches one section of one product's leaflet document through GetMustahzarProspektusKubKt in the
 * RXWS integration layer. The document is chosen by proskubkt and the section by index, and yanit
 * is passed through unchanged. Any exception sets IsTransactionSuccess false.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.RXWS.Mustahzar;
using RALSAREL.Entegration.RXWSEntegration.RXWS;
using System;

namespace RALSAREL.Business.Transactions.RXWS.Mustahzar
{
    public class MustahzarProspectusKubKtTransaction:BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var result = new MustahzarProspectusKubKtResponse();
            try
            {
                var request = RequestMessage as MustahzarProspectusKubKtRequest;
                var res= Entegration.RXWSEntegration.Mustahzar.GetMustahzarProspektusKubKt.ExecuteTransaction(request.UrunId, request.proskubkt, request.index);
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
