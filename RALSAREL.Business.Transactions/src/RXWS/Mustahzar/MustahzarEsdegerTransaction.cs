/*
 * Asks GetRxEsdegerMustahzar in the RXWS integration layer for the equivalent products of a
 * product id and kind (Tur). It copies the returned elements into a new list on the response. Any
 * exception sets IsTransactionSuccess false and leaves MustahzarList unset.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.RXWS.Mustahzar;
using RALSAREL.Entegration.RXWSEntegration.RXWS;
using System.Collections.Generic;

namespace RALSAREL.Business.Transactions.RXWS.Mustahzar
{
    public class MustahzarEsdegerTransaction:BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var result = new MustahzarEsdegerResponse();
            try
            {
                var request = RequestMessage as MustahzarEsdegerRequest;
                var res=Entegration.RXWSEntegration.Mustahzar.GetRxEsdegerMustahzar.ExecuteTransaction(request.UrunId, request.Tur);
                var mustahzarList = new List<RALSAREL.Entegration.RXWSEntegration.RXWS.mustahzar>();
                // Copies each element into a fresh List so the response does not hold the
                // integration layer's collection; each element is the same object.
                foreach (var mustahzar in res.yanit)
                {
                    mustahzarList.Add(mustahzar);
                }
                result.MustahzarList = mustahzarList;
                result.IsTransactionSuccess = true;
            }
            catch
            {
                result.IsTransactionSuccess = false;
            }
            return result;
        }
    }
}
