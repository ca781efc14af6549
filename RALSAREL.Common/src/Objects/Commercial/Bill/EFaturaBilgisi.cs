/*
 * Holds the five decimal e-invoice figures that FaturaKalemler exposes through its EFaturaBilgi
 * member, serialized as a data contract.
 */
using System.Runtime.Serialization;
namespace RALSAREL.Common.Objects.Commercial.Bill
{
    [DataContract]
    public class EFaturaBilgisi
    {
        [DataMember]
        public decimal EFaturaEczaciFiyat { get; set; }

        [DataMember]
        public decimal EFaturaEtiketFiyati { get; set; }

        [DataMember]
        public decimal EFaturaKarOrani { get; set; }

        [DataMember]
        public decimal EFaturaKarTutari { get; set; }

        [DataMember]
        public decimal AktarimKdvOran { get; set; }
    }
}
