/*
 * Response with a single flag, ReceteZorunlu, which defaults to false when unset.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Mustahzar
{
    [DataContract]
    public class MustahzarReceteZorunluKontrolResponse: BaseBusinessResponse
    {
        [DataMember]
        public bool ReceteZorunlu { get; set; }
    }
}
