/*
 * Serializable record of the figures behind one UrunId's sale price: KarOrani and KarTutari,
 * KdvOrani, SatisFiyati, the KarlilikKaynagi and the cost it applies to, average and last costs,
 * and new and existing stock counts. FiyatBelirlemeSecimi picks the mode and ManuelSatisFiyati
 * holds an entered price. Nothing here ties the fields together, so whatever fills the record must
 * keep them consistent.
 */
using RALSAREL.Common.Objects.Enums;
using System.Runtime.Serialization;

namespace RALSAREL.Common.Objects.Commercial.Bill
{
    [DataContract]
    public class SatisFiyatBelirleme
    {
        [DataMember]
        public int UrunId { get; set; }
        [DataMember]
        public decimal KarOrani { get; set; }
        [DataMember]
        public decimal KarTutari { get; set; }
        [DataMember]
        public decimal KdvOrani { get; set; }
        [DataMember]
        public decimal SatisFiyati { get; set; }

        [DataMember]
        public KarlilikKaynagi KarlilikKaynagi { get; set; }

        [DataMember]
        public decimal KarlilikUygulanacakBirimMaliyet { get; set; }
        [DataMember]
        public decimal OrtalamaStokMaliyeti { get; set; }

        [DataMember]
        public SatisFiyatiBelirlemeTipi FiyatBelirlemeSecimi { get; set; }
        [DataMember]
        public decimal ManuelSatisFiyati { get; set; }
        [DataMember]
        public decimal SonAlimBirimMaliyet { get; set; }
        [DataMember]
        public int YeniStokSayisi { get; set; }
        [DataMember]
        public int MevcutStokSayisi { get; set; }
    }
}
