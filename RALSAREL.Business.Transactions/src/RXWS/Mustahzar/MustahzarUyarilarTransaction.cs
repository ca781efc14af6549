/*
 * Fetches entries for one UrunId through GetMustahzarUyarilar and copies the reply's yanit
 * unchanged into the response. Any exception, including one from a request of another type, is
 * caught and only sets IsTransactionSuccess to false.
 */
namespace RALSAREL.Business.Transactions.RXWS.Mustahzar
{
    using RALSAREL.Common.BusinessMessages;
    using RALSAREL.Common.BusinessMessages.RXWS.Mustahzar;
    using RALSAREL.Entegration.RXWSEntegration.Mustahzar;
    using System;

    public class MustahzarUyarilarTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            MustahzarUyarilarResponse response = new MustahzarUyarilarResponse();
            try
            {
                // A null or foreign RequestMessage becomes null here, and the next line then
                // throws into the catch.
                MustahzarUyarilarRequest request = RequestMessage as MustahzarUyarilarRequest;
                var uyariRequest = GetMustahzarUyarilar.ExecuteTransaction(request.UrunId);
                response.yanit = uyariRequest.yanit;
                response.IsTransactionSuccess = true;
            }
            catch (Exception)
            {
                response.IsTransactionSuccess = false;
            }

            return response;
        }
    }
}
