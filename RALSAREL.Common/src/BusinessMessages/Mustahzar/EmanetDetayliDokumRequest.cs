/*
 * Request with no fields of its own; only inherited base request data is sent.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Mustahzar
{
    [DataContract]
    public class EmanetDetayliDokumRequest : BaseBusinessRequest
    {
    }
}
