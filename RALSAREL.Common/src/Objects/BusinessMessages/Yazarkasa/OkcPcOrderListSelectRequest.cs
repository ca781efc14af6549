/*
 * Request naming one pc_name whose OKC order list is to be read.
 */
using RALSAREL.Common.BusinessMessages;

namespace RALSAREL.Common.Objects.BusinessMessages.Yazarkasa
{
    public class OKCPcOrderListSelectRequest : BaseBusinessRequest
    {
        public string pc_name { get; set; }
    }
}
