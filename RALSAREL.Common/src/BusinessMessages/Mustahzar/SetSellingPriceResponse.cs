/*
 * Response whose only member is an explicit empty constructor that calls the base constructor.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Mustahzar
{
    [DataContract]
    public class SetSellingPriceResponse : BaseBusinessResponse
    {
        public SetSellingPriceResponse() : base()
        {

        }
    }
}
