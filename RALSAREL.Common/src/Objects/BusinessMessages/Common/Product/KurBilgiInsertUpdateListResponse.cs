/*
 * Response with no members beyond those of its base.
 */
using RALSAREL.Common.BusinessMessages;

namespace RALSAREL.Common.Objects.BusinessMessages.Common.Product
{
    public class KurBilgiInsertUpdateListResponse : BaseBusinessResponse
    {
    }
}
