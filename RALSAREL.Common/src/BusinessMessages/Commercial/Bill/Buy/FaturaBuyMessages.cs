/*
 * Two message pairs. A check request sends a list of ralsarel_tbl_fatura rows, and its response
 * returns another ralsarel_tbl_fatura list. An add request carries one BillItem, and its response
 * adds no members.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Constants.Enums;
using RALSAREL.Common.Objects.Commercial.Bill;
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;

namespace RALSAREL.Common.BusinessMessages.Commercial.Bill.Buy
{
    public class AlisFaturaOdemeKontrolRequest : BaseBusinessRequest
    {
        public List<ralsarel_tbl_fatura> FaturaList { get; set; }
    }

    public class AlisFaturaOdemeKontrolResponse : BaseBusinessResponse
    {
        public List<ralsarel_tbl_fatura> OdemeYapilmamisFaturalar { get; set; }
    }

    public class BuyingBillAddRequest : BaseBusinessRequest
    {
        public BillItem BuyingBill { get; set; }
    }

    public class BuyingBillAddResponse : BaseBusinessResponse
    { }
}
