/*
 * Fetches the section titles of one product's leaflet document through
 * GetMustahzarProspektusKubKtBaslik in the RXWS integration layer. The request's proskubkt value
 * chooses which document is read. The titles are wrapped in a new arr_proskubkt_baslik. Any
 * exception sets IsTransactionSuccess false.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.RXWS.Mustahzar;
using RALSAREL.Entegration.RXWSEntegration.RXWS;
using System;

namespace RALSAREL.Business.Transactions.RXWS.Mustahzar
{
    public class MustahzarProspectusKubKtBaslikTransaction:BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var result = new MustahzarProspectusKubKtBaslikResponse();
            try
            {
                var request = RequestMessage as MustahzarProspectusKubKtBaslikRequest;
                var res= Entegration.RXWSEntegration.Mustahzar.GetMustahzarProspektusKubKtBaslik.ExecuteTransaction(request.UrunId, request.proskubkt);
                // The integration call returns a bare list, so it is placed into the wrapper type
                // the response expects.
                result.yanit = new RALSAREL.Entegration.RXWSEntegration.RXWS.arr_proskubkt_baslik();
                result.yanit.liste = res.yanit;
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
