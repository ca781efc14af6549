/*
 * Fetches the SUT data of one product through GetMustahzarSut in the RXWS integration layer. It
 * copies the four parts of yanit onto the response as separate properties. Any exception sets
 * IsTransactionSuccess false.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.RXWS.Mustahzar;
using RALSAREL.Entegration.RXWSEntegration.RXWS;
using System;

namespace RALSAREL.Business.Transactions.RXWS.Mustahzar
{
    public class MustahzarSutTransaction:BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var result = new MustahzarSutResponse();
            try
            {
                var request = RequestMessage as MustahzarSutRequest;
                var res= Entegration.RXWSEntegration.Mustahzar.GetMustahzarSut.ExecuteTransaction(request.UrunId);
                // A null yanit throws here and is caught, so no partial copy is marked successful.
                result.ayakta = res.yanit.ayakta;
                result.yatan = res.yanit.yatan;
                result.ozet = res.yanit.ozet;
                result.ek2Icd = res.yanit.ek2icd;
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
