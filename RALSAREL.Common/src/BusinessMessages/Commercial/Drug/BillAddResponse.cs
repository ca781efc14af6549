/*
 * Data contract response whose one own member is an integer BillID.
 */
using RALSAREL.Common.BusinessMessages;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Commercial.Drug
{
    [DataContract]
    public class BillAddResponse : BaseBusinessResponse
    {
        [DataMember]
        public int BillID { get; set; }
    }
}
