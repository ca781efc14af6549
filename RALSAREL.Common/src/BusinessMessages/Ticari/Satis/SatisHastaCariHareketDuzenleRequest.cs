/*
 * Carries a list of ralsarel_tbl_cari_hareket_v2 records with the values that go with them:
 * SatisFaturaId, SatisCariId, an optional TopluSatisId, two flags and two decimal amounts.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Ticari.Satis
{
     [DataContract]
    public class SatisHastaCariHareketDuzenleRequest : BaseBusinessRequest
    {
        [DataMember]
        public List<ralsarel_tbl_cari_hareket_v2> SatisCariHareket { get; set; }
        [DataMember]
        public int SatisFaturaId { get; set; }
        [DataMember]
        public int SatisCariId { get; set; }
        /// <summary>
        /// Nullable, so a null value stays distinct from an id of 0.
        /// </summary>
        [DataMember]
        public int? TopluSatisId { get; set; }
        /// <summary>
        /// SatisHastaCariHareketDuzenleResponse has a FaturaGuncellenecek member with the same name
        /// and type.
        /// </summary>
        [DataMember]
        public bool FaturaGuncellenecek { get; set; }
        [DataMember]
        public bool KasaEkraniMedulaTopluSatisMi { get; set; }
        [DataMember]
        public decimal SatisIskontoTutari { get; set; }
        [DataMember]
        public decimal HastaPayi { get; set; }
    }
}
