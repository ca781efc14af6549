/*
 * Passes the Desen text of a GetLaboratuvarBulRequest to the GetLaboratuvarBul integration call
 * and wraps its yanit list in an arr_kodmadde for the response.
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
    public class GetLaboratuvarBulTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            var response = new GetLaboratuvarBulResponse();

            try
            {
                var result = GetLaboratuvarBul.ExecuteTransaction(((GetLaboratuvarBulRequest)RequestMessage).Desen);

                response.Yanit = new arr_kodmadde() { liste = result.yanit };
                // This is set only after the wrapping, so a wrong request type, a null request or
                // a call that throws all reach the catch and report failure.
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
