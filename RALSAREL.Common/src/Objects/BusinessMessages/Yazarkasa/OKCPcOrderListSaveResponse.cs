/*
 * Response returning the int id of the saved order entry.
 */
using RALSAREL.Common.BusinessMessages;

namespace RALSAREL.Common.Objects.BusinessMessages.Yazarkasa
{
    public class OKCPcOrderListSaveResponse : BaseBusinessResponse
    {
        public int id { get; set; }
    }
}
