/*
 * Response adding no members to its base.
 */
using System.Runtime.Serialization;
using RALSAREL.Common.BusinessMessages;

namespace RALSAREL.Common.Objects.BusinessMessages.Groups.UrunGrup
{
    [DataContract]
    public class UrunGrupUrunSilResponse : BaseBusinessResponse
    {
    }
}
