/*
 * Response that adds no members of its own, so only BaseBusinessResponse content comes back.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Runtime.Serialization;
using System.Web;

namespace RALSAREL.Common.BusinessMessages.MedulaObjects
{
    [DataContract]
    public class EreceteDetayKaydetResponse : BaseBusinessResponse
    {
    }
}
