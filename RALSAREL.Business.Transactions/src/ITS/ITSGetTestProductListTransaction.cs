/*
 * Answers any request with the fixed test product set from TestData, without calling the ITS
 * service or reading pharmacy settings.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.ITS;
using RALSAREL.Entegration.ITS.Entegration;
using System.Linq;

namespace RALSAREL.Business.Transactions.ITS
{
    public class ITSGetTestProductListTransaction: BaseBusinessTransaction
    {
        public override RALSAREL.Common.BusinessMessages.BaseBusinessResponse ExecuteTransaction(
            RALSAREL.Common.BusinessMessages.BaseBusinessRequest RequestMessage = null)
        {
            // ToList materializes the sequence into the response's list; the request argument is
            // never read.
            return new ITSGetTestProductListResponse()
            {
                ProductList = TestData.GetTestProducts().ToList()
            };
        }
    }
}
