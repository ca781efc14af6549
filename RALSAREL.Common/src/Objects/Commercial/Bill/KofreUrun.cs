/*
 * Serializable record tying kofreId to urunId, with an adet count and a used flag; every property
 * is a data member.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.Objects.Commercial.Bill
{
    [DataContract]
    public class KofreUrun
    {
        [DataMember]
        public int kofreId { get; set; }
        [DataMember]
        public int urunId { get; set; }
        [DataMember]
        public bool used { get; set; }
        [DataMember]
        public int adet { get; set; }
    }
}
