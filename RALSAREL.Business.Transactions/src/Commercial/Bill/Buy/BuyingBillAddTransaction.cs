/*
 * ExecuteTransaction returns a successful BuyingBillAddResponse without reading the request or
 * touching the database. SpecifiedNullControl is a separate check that a request carries a
 * BuyingBill; within this class, ExecuteTransaction does not call it.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.BusinessMessages.Commercial.Bill.Buy;
using RALSAREL.Common.Constants;
using RALSAREL.Common.StaticData;

namespace RALSAREL.Business.Transactions.Commercial.Bill.Buy
{
    public class BuyingBillAddTransaction : BaseBusinessTransaction
    {
        public override BaseBusinessResponse ExecuteTransaction(BaseBusinessRequest RequestMessage = null)
        {
            BuyingBillAddResponse responseMessage = new BuyingBillAddResponse();
            responseMessage.IsTransactionSuccess = true;
            return responseMessage;
        }

        /// <summary>
        /// Returns false only when BuyingBill is null. It requires RequestMessage to be a
        /// BuyingBillAddRequest; any other type makes request null, and reading BuyingBill then
        /// throws.
        /// </summary>
        protected bool SpecifiedNullControl(BaseBusinessRequest RequestMessage)
        {
            
            BuyingBillAddRequest request = RequestMessage as BuyingBillAddRequest;
            if (request.BuyingBill == null)
            {
                return false;
            }
            return true;
        }
    }
}
