/*
 * Sends the Desen of a GetSozlukBulRequest to the GetSozlukBul integration call and returns its
 * yanit list wrapped in an arr_kodmadde.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.RXWS.Common;
using RALSAREL.Common.Helpers;
using RALSAREL.Data;
using RALSAREL.Entegration.RXWSEntegration.Common;
using RALSAREL.Entegration.RXWSEntegration.RXWS;
using System;

namespace RALSAREL.Business.Transactions.RXWS.Common
{
    public class GetSozlukBulTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var response = new GetSozlukBulResponse();

            try
            {
                var result = GetSozlukBul.ExecuteTransaction(((GetSozlukBulRequest)RequestMessage).Desen);

                response.Yanit = new arr_kodmadde() { liste = result.yanit };
                // This is reached only if the cast, the call and the wrapping all succeed; an
                // exception in any of them yields a failed response instead.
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
