/*
 * Response with no members of its own.
 */
using System.Runtime.Serialization;
using RALSAREL.Common.BusinessMessages;

namespace RALSAREL.Common.Objects.BusinessMessages.GorevListesi
{
    [DataContract]
    public class GorevListesiObjectInsertResponse : BaseBusinessResponse
    {
        
    }
}
