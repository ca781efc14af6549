/*
 * A response with no members of its own beyond BaseBusinessResponse.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.MedulaObjects
{
    [DataContract]
    public class SatisBilgiAktarimResponse : BaseBusinessResponse
    {
    }
}
