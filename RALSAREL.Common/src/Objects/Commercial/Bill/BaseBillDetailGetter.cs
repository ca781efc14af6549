/*
 * Abstract base with no state: a subclass implements ExecuteTransaction to turn one
 * BillDetailRequest into a BillDetailResponse.
 */
using RALSAREL.Common.Objects.Commercial.Bill;
using RALSAREL.Common.Objects.Commercial.Cards;


namespace RALSAREL.Common.Objects.Commercial.Bill
{
    public abstract class BaseBillDetailGetter
    {
        public abstract BillDetailResponse ExecuteTransaction(BillDetailRequest RequestObject);
    }
}
