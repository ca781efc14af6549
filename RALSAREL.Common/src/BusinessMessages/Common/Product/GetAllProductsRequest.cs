/*
 * Data contract request with no members beyond those inherited from BaseBusinessRequest.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Common.Product
{
    [DataContract]
    public class GetAllProductsRequest : BaseBusinessRequest
    {
    
    }
}
