/*
 * Request message that carries a single pc_name string for an OKC PC order list delete.
 */
using RALSAREL.Common.BusinessMessages;

namespace RALSAREL.Common.Objects.BusinessMessages.Yazarkasa
{
    public class OKCPcOrderListDeleteRequest : BaseBusinessRequest
    {
        public string pc_name { get; set; }
    }
}
