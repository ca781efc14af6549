/*
 * Response for adding a pool product to a campaign; it adds no fields to the base response.
 */
using RALSAREL.Common.BusinessMessages;
using System.Runtime.Serialization;

namespace RALSAREL.Common.Objects.BusinessMessages.Kampanya
{
    [DataContract()]
    public class KampanyaHavuzUrunInsertResponse : BaseBusinessResponse
    { }
}
