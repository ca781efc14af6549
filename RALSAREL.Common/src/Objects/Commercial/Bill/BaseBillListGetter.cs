/*
 * Abstract base with no state: a subclass implements ExecuteTransaction to turn one
 * BillListRequest into a BillListResponse.
 */
using RALSAREL.Common.Objects.Commercial.Bill;
using RALSAREL.Common.Objects.Commercial.Cards;


namespace RALSAREL.Common.Objects.Commercial.Bill
{
    public abstract class BaseBillListGetter
    {
        public abstract BillListResponse ExecuteTransaction(BillListRequest RequestObject);
    }
}
