/*
 * Data contract for one item, holding its identifiers, unit and total prices, counts, a tax rate
 * and two further decimal amounts. Every property is a DataMember, so DataContractSerializer
 * carries all ten.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.MedulaObjects
{
    [DataContract]
    public class TibbiMalzemeUrun
    {
        [DataMember]
        public int UrunId { get; set; }
        [DataMember]
        public string UrunAdi { get; set; }
        [DataMember]
        public string UrunBarkod { get; set; }
        [DataMember]
        public decimal BirimFiyat { get; set; }
        [DataMember]
        public int UrunAdet { get; set; }
        [DataMember]
        public int UrunToplamIcerikAdet { get; set; }
        /// <summary>
        /// Stored on its own; nothing in this class computes it from BirimFiyat and UrunAdet, so
        /// callers must keep it consistent.
        /// </summary>
        [DataMember]
        public decimal ToplamFiyat { get; set; }
        [DataMember]
        public int UrunKdvOrani { get; set; }
        [DataMember]
        public decimal FiyatFarki { get; set; }
        [DataMember]
        public decimal KatilimPayi { get; set; }
    }
}
