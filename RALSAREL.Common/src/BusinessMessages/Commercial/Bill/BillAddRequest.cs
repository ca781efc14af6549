/*
 * Data contract request whose one own member, NewBill, carries a BillItem.
 */
using RALSAREL.Common.BusinessMessages;
using System.Runtime.Serialization;
using RALSAREL.Common.Objects.Commercial.Bill;

namespace RALSAREL.Common.BusinessMessages.Commercial.Bill
{
    [DataContract]
    public class BillAddRequest : BaseBusinessRequest
    {
        [DataMember]
        public BillItem NewBill { get; set; }
    }
}
