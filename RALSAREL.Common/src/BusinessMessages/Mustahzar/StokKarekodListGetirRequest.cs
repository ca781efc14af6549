/*
 * Request that adds no members, so only the base request data is sent.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Mustahzar
{
    [DataContract]
    public class StokKarekodListGetirRequest : BaseBusinessRequest
    {

    }
}
