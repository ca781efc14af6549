/*
 * Forwards the Yil value of a GetSutMenuRequest to the GetSutMenu integration call and returns its
 * yanit list wrapped in an arr_kodtanimid.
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
    public class GetSutMenuTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var response = new GetSutMenuResponse();

            try
            {
                var result = GetSutMenu.ExecuteTransaction(((GetSutMenuRequest)RequestMessage).Yil);

                response.Yanit = new arr_kodtanimid() { liste = result.yanit };
                // This comes after the wrapping, so a null request, a wrong request type or a
                // failing call is caught below and reported as failure.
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
