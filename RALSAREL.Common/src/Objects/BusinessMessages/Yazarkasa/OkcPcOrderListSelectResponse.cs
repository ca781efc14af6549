/*
 * Response returning ralsarel_view_okc_order_list rows as an array in ResultList.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Common.Objects.BusinessMessages.Yazarkasa
{
    public class OKCPcOrderListSelectResponse : BaseBusinessResponse
    {
        public ralsarel_view_okc_order_list[] ResultList { get; set; }
    }
}
