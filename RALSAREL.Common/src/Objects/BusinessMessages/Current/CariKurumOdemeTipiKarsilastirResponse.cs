/*
 * Response holding one OdemeTipiFarkli flag, which reads false when never assigned.
 */
using System.Runtime.Serialization;
using RALSAREL.Common.BusinessMessages;

namespace RALSAREL.Common.Objects.BusinessMessages.Current
{
    [DataContract]
    public class CariKurumOdemeTipiKarsilastirResponse : BaseBusinessResponse
    {
        [DataMember]
        public bool OdemeTipiFarkli { get; set; }
    }
}
