/*
 * Request with two int ids, Kurum1 and Kurum2, answered by CariKurumOdemeTipiKarsilastirResponse;
 * both are 0 when unset.
 */
using System.Runtime.Serialization;
using RALSAREL.Common.BusinessMessages;

namespace RALSAREL.Common.Objects.BusinessMessages.Current
{
    [DataContract]
    public class CariKurumOdemeTipiKarsilastirRequest : BaseBusinessRequest
    {
        [DataMember]
        public int Kurum1 { get; set; }
        [DataMember]
        public int Kurum2 { get; set; }
    }
}
