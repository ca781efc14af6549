/*
 * Answers every request with a successful response whose product list comes from the ITS
 * integration's TestData.GetTestProducts. The request is ignored and no database call is made.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Common.Product;
using RALSAREL.Data;
using RALSAREL.Data.DBExecuter.Interfaces;

namespace RALSAREL.Business.Transactions.Common.Product
{
    public class GetAllProductsTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            return new GetAllProductsResponse() { IsTransactionSuccess = true, ProductList = Entegration.ITS.Entegration.TestData.GetTestProducts() };
        }
    }
}
