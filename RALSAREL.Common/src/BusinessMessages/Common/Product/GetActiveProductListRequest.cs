/*
 * Request message with no fields of its own; everything it carries comes from BaseBusinessRequest.
 */
namespace RALSAREL.Common.BusinessMessages.Common.Product
{
    public class GetActiveProductListRequest : BaseBusinessRequest
    {
    }
}
