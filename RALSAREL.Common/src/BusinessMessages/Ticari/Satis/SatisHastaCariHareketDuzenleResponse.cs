/*
 * Returns a SatisFaturaId and a FaturaGuncellenecek flag, both of which also appear in
 * SatisHastaCariHareketDuzenleRequest.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Ticari.Satis
{
    [DataContract]
    public class SatisHastaCariHareketDuzenleResponse : BaseBusinessResponse
    {
        [DataMember]
        public int SatisFaturaId { get; set; }
        [DataMember]
        public bool FaturaGuncellenecek { get; set; }
    }
}
