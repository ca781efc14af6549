/*
 * Request saving an order_no for one OKC, named by okc_id, under the pc_name it belongs to.
 */
using RALSAREL.Common.BusinessMessages;

namespace RALSAREL.Common.Objects.BusinessMessages.Yazarkasa
{
    public class OKCPcOrderListSaveRequest : BaseBusinessRequest
    {
        public int okc_id { get; set; }
        public string pc_name { get; set; }
        public int order_no { get; set; }
    }
}
