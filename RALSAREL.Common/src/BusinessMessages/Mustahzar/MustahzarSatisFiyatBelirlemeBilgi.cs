/*
 * Carries pricing data for one UrunId: two decimal cost values, a set selling price and a
 * SatisFiyatiBelirlemeTipi value for the price type. Each property only reads and writes its own
 * private field, with no validation or calculation. Five of the seven properties are data contract
 * members.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Helpers;
using RALSAREL.Common.Objects.Enums;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Mustahzar
{
    [DataContract]
    public class MustahzarSatisFiyatBelirlemeBilgi
    {
        private int _UrunId;
        private decimal _KarlilikUygulanacakBirimMaliyet;
        private decimal _UrunBirimMaliyet;
        private decimal _BelirlenmisSatisFiyati;
        private SatisFiyatiBelirlemeTipi _FiyatTipi;
        private decimal _KdvOran;
        private decimal _KarOrani;

        [DataMember]
        public int UrunId { get => _UrunId; set => _UrunId = value; }
        [DataMember]
        public decimal KarlilikUygulanacakBirimMaliyet { get => _KarlilikUygulanacakBirimMaliyet; set => _KarlilikUygulanacakBirimMaliyet = value; }
        [DataMember]
        public decimal UrunBirimMaliyet { get => _UrunBirimMaliyet; set => _UrunBirimMaliyet = value; }
        [DataMember]
        public decimal BelirlenmisSatisFiyati { get => _BelirlenmisSatisFiyati; set => _BelirlenmisSatisFiyati = value; }
        [DataMember]
        public SatisFiyatiBelirlemeTipi FiyatTipi { get => _FiyatTipi; set => _FiyatTipi = value; }
        /// <summary>
        /// KdvOran and KarOrani have no DataMember, so the data contract serializer leaves them
        /// out, and a deserialized instance holds 0 for both.
        /// </summary>
        public decimal KdvOran { get => _KdvOran; set => _KdvOran = value; }
        public decimal KarOrani { get => _KarOrani; set => _KarOrani = value; }
    }
}
