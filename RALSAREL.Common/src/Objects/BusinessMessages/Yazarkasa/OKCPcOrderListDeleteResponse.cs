/*
 * Response message with no members beyond those it inherits from BaseBusinessResponse.
 */
using RALSAREL.Common.BusinessMessages;

namespace RALSAREL.Common.Objects.BusinessMessages.Yazarkasa
{
    public class OKCPcOrderListDeleteResponse : BaseBusinessResponse
    {

    }
}
