/*
 * Parameterless request; only inherited base request members are sent.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Mustahzar
{
    [DataContract]
    public class GetPerakendeGrupRequest : BaseBusinessRequest
    {
    }
}
