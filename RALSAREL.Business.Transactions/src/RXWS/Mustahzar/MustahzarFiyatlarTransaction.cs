/*
 * Fetches the price records of one product through GetMustahzarFiyatlar in the RXWS integration
 * layer. The returned yanit is wrapped in a new arr_mustahzar_fiyat as its liste. Any exception
 * sets IsTransactionSuccess false.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.RXWS.Mustahzar;
using RALSAREL.Entegration.RXWSEntegration.RXWS;
using System;

namespace RALSAREL.Business.Transactions.RXWS.Mustahzar
{
    public class MustahzarFiyatlarTransaction:BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var result = new MustahzarFiyatlarResponse();
            try
            {
                var request = RequestMessage as MustahzarFiyatlarRequest;
                var res= Entegration.RXWSEntegration.Mustahzar.GetMustahzarFiyatlar.ExecuteTransaction(request.UrunId);
                // The response expects the wrapper type, so a fresh one is created and the list is
                // placed inside it.
                result.yanit =new RALSAREL.Entegration.RXWSEntegration.RXWS.arr_mustahzar_fiyat();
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
