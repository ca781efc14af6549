/*
 * Response to an OKC status update that carries one integer id.
 */
using RALSAREL.Common.BusinessMessages;

namespace RALSAREL.Common.Objects.BusinessMessages.Yazarkasa
{
    public class OKCStatusUpdateResponse : BaseBusinessResponse
    {
        public int id { get; set; }
    }
}
