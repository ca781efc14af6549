/*
 * Data-contract request with three integers: FaturaId, UrunId and UrunAdet. Because UrunAdet is an
 * int, fractional quantities cannot be sent.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Ticari.Fatura
{
    [DataContract]
    public class GenelGiderAktarimStokKontrolRequest : BaseBusinessRequest
    {
        [DataMember]
        public int FaturaId { get; set; }

        [DataMember]
        public int UrunId { get; set; }

        [DataMember]
        public int UrunAdet { get; set; }
    }
}
