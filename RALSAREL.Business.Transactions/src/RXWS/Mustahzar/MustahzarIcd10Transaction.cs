/*
 * Fetches the ICD-10 codes of one product through GetMustahzarIcd10 in the RXWS integration layer.
 * The returned yanit is wrapped in a new arr_kodtanimid as its liste. Any exception sets
 * IsTransactionSuccess false.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.RXWS.Mustahzar;
using RALSAREL.Entegration.RXWSEntegration.RXWS;
using System;

namespace RALSAREL.Business.Transactions.RXWS.Mustahzar
{
    public class MustahzarIcd10Transaction:BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var result = new MustahzarIcd10Response();
            try
            {
                var request = RequestMessage as MustahzarIcd10Request;
                var res= Entegration.RXWSEntegration.Mustahzar.GetMustahzarIcd10.ExecuteTransaction(request.UrunId);
                // The response holds the wrapper type, so the integration list is placed inside a
                // newly created one.
                result.yanit = new RALSAREL.Entegration.RXWSEntegration.RXWS.arr_kodtanimid();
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
