/*
 * Serializable per-product triple of UrunId, BirimMaliyet and YeniStokSayisi; all are data
 * members.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.Objects.Commercial.Bill
{
    [DataContract]
    public class UrunMaliyetBilgi
    {
        [DataMember]
        public int UrunId { get; set; }
        [DataMember]
        public decimal BirimMaliyet { get; set; }
        [DataMember]
        public int YeniStokSayisi { get; set; }
    }
}
