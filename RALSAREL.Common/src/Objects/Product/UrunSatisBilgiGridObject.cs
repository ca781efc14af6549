/*
 * Flat data-contract row joining identifiers, stock and sale counts, and decimal amounts. No
 * member is computed here: SatisTutari, PSFToplami, KamuToplami and UrunKarlilik are only stored,
 * and nothing ties them to SatilanAdet or BirimFiyat. Unset numbers default to zero and strings to
 * null.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.Objects.Product
{
    [DataContract]
    public class UrunSatisBilgiGridObject
    {
        [DataMember]
        public int UrunId { get; set; }

        [DataMember]
        public string UrunBarkod { get; set; }

        [DataMember]
        public string UrunAdi { get; set; }

        [DataMember]
        public decimal MevcutEnvanterMaliyeti { get; set; }

        /// <summary>
        /// StokMiktar and SatilanAdet are int, so fractional quantities cannot be held.
        /// </summary>
        [DataMember]
        public int StokMiktar { get; set; }

        [DataMember]
        public int SatilanAdet { get; set; }

        [DataMember]
        public decimal BirimFiyat { get; set; }

        [DataMember]
        public decimal SatisTutari { get; set; }

        [DataMember]
        public decimal PSFToplami { get; set; }

        [DataMember]
        public decimal KamuToplami { get; set; }

        [DataMember]
        public decimal UrunKarlilik { get; set; }

        [DataMember]
        public int SatisNo { get; set; }

        [DataMember]
        public string HastaAdi { get; set; }

        [DataMember]
        public string Aciklama { get; set; }

        [DataMember]
        public int HastaId { get; set; }
    }
}
